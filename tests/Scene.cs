using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new scene: an empty host and every game's statics as they are at launch.
/// </summary>
public abstract class Scene
{
    static readonly Dictionary<FieldInfo, object> launch = new[] { typeof(Globals), typeof(Globals2), typeof(Globals3), typeof(G) }
        .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
        .ToDictionary(f => f, f => Copy(f.GetValue(null)));

    protected Scene()
    {
        Host.Reset();
        foreach (var pair in launch) pair.Key.SetValue(null, Copy(pair.Value));
    }

    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    /// <summary>A GameObject with a tag, shown or hidden.</summary>
    protected static GameObject Go(string tag = "Untagged", bool active = true)
    {
        var go = new GameObject(tag) { tag = tag };
        go.SetActive(active);
        return go;
    }

    /// <summary>A new GameObject holding one component of the type.</summary>
    protected static T Make<T>(string tag = "Untagged", bool active = true) where T : Component
    {
        return Go(tag, active).AddComponent<T>();
    }

    protected static TextMesh Text() { return Make<TextMesh>(); }

    protected static Sprite[] Sprites(int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite("s" + i)).ToArray();
    }

    protected static string LastLevel { get { return Host.levelsLoaded.LastOrDefault(); } }
}

public static class Destroyed
{
    /// <summary>True once the host no longer runs the object: destroyed, as Unity's == null tells.</summary>
    public static bool destroyed(this GameObject go) { return go.GetComponent<Transform>() == null; }
}
