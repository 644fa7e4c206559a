/*
 * Shared base for the tests. It gives every test a fresh host and the game statics as they were at
 * launch, plus helpers that build GameObjects and wire racers, finish lines, race buttons and
 * podiums. The launch snapshot is taken once from the public static fields of Globals, Globals2,
 * Globals3 and G. The constructor resets the host and restores that snapshot, and Launch can be
 * called again inside a test to simulate a restart. Test parallelization is turned off for the
 * whole assembly because every test shares these statics.
 */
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
    /// <summary>
    /// The snapshot is built when the class is first used, before any test has changed a static.
    /// Arrays are cloned, so later writes into an array such as Globals.completed cannot reach the
    /// stored launch copy.
    /// </summary>
    static readonly Dictionary<FieldInfo, object> launch = new[] { typeof(Globals), typeof(Globals2), typeof(Globals3), typeof(G) }
        .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
        .ToDictionary(f => f, f => Copy(f.GetValue(null)));

    protected Scene()
    {
        Host.Reset();
        Launch();
    }

    /// <summary>A new launch: every static back at its launch value, the stored prefs kept.</summary>
    protected static void Launch()
    {
        // Each restore clones again, so the array a test then changes is never the snapshot
        // itself. Clone is shallow, which copies the values of arrays of plain values like the
        // bool flags.
        foreach (var pair in launch) pair.Key.SetValue(null, Copy(pair.Value));
    }

    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    /// <summary>A GameObject with a tag, shown or hidden.</summary>
    protected static GameObject Go(string tag = "Untagged", bool active = true)
    {
        // The new object's name is its tag.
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

    /// <summary>
    /// This is null when no level has been loaded in the test.
    /// </summary>
    protected static string LastLevel { get { return Host.levelsLoaded.LastOrDefault(); } }
}

public static class Destroyed
{
    /// <summary>True once the host no longer runs the object: destroyed, as Unity's == null tells.</summary>
    public static bool destroyed(this GameObject go) { return go.GetComponent<Transform>() == null; }
}

/// <summary>Racers of games 1 and 2 and of game 3's first league, wired as a race scene wires them.</summary>
public abstract class RaceScene : Scene
{
    /// <summary>
    /// There are 19 start coordinates, 10 through 190 in steps of 10. Ducks get this one array for
    /// both x and y starts.
    /// </summary>
    protected static readonly float[] starts = { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190 };

    protected static GameObject[] Gos(int count)
    {
        var gos = new GameObject[count];
        for (int i = 0; i < count; i++) gos[i] = Go();
        return gos;
    }

    protected static Transform[] Starts()
    {
        var gos = Gos(19);
        // Each start is placed at (starts[i], 1, 0).
        for (int i = 0; i < 19; i++) gos[i].transform.position = new Vector3(starts[i], 1, 0);
        return System.Array.ConvertAll(gos, g => g.transform);
    }

    /// <summary>
    /// Each racer gets a Rigidbody2D next to its component.
    /// </summary>
    protected static T Racer<T>(string tag) where T : MonoBehaviour
    {
        var racer = Make<T>(tag);
        racer.gameObject.AddComponent<Rigidbody2D>();
        return racer;
    }

    /// <summary>
    /// Duck and Rival wire the same fields. They differ only in component type and in the tag: a
    /// Duck is always tagged "Duck", while a rival takes the tag it is given.
    /// </summary>
    protected static RaceDuckCode Duck(bool ducklife2 = false, bool ducklife3 = false)
    {
        var duck = Racer<RaceDuckCode>("Duck");
        duck.ducklife2 = ducklife2;
        duck.ducklife3 = ducklife3;
        duck.anim = duck.gameObject.AddComponent<Animator>();
        duck.startposx = duck.startposy = starts;
        duck.swimfoot = Make<Animator>().gameObject;
        duck.normalfoot = Go();
        duck.wing = Go();
        return duck;
    }

    protected static EnemyDuckCode Rival(string tag, bool ducklife2 = false, bool ducklife3 = false)
    {
        var rival = Racer<EnemyDuckCode>(tag);
        rival.ducklife2 = ducklife2;
        rival.ducklife3 = ducklife3;
        rival.anim = rival.gameObject.AddComponent<Animator>();
        rival.startposx = rival.startposy = starts;
        rival.swimfoot = Make<Animator>().gameObject;
        rival.normalfoot = Go();
        rival.wing = Go();
        return rival;
    }

    protected static T Bar<T>(MonoBehaviour duck) where T : MonoBehaviour
    {
        var bar = Make<T>();
        // Fields are set by name through reflection, so T must declare public fields dc, openeye
        // and closedeye. The open eye starts shown and the closed eye hidden.
        typeof(T).GetField("dc").SetValue(bar, duck);
        typeof(T).GetField("openeye").SetValue(bar, Go());
        typeof(T).GetField("closedeye").SetValue(bar, Go(active: false));
        return bar;
    }

    protected static FinishLineCode Finish(bool ducklife2 = false, bool ducklife3 = false)
    {
        var finish = Make<FinishLineCode>();
        finish.ducklife2 = ducklife2;
        finish.ducklife3 = ducklife3;
        return finish;
    }

    protected static void Cross(FinishLineCode finish, params MonoBehaviour[] racers)
    {
        // The finish line is triggered once for each racer, in argument order.
        foreach (var racer in racers) Host.Trigger(finish.gameObject, racer.gameObject);
    }

    protected static RaceButton Button(int race, int enemyLevel, bool ducklife2 = false, bool ducklife3 = false)
    {
        var button = Make<RaceButton>();
        button.raceNumber = race;
        button.enemyLevel = enemyLevel;
        // The level name is "Race" followed by the number, so race 3 loads "Race3".
        button.levelToLoad = "Race" + race;
        button.ducklife2 = ducklife2;
        button.ducklife3 = ducklife3;
        return button;
    }

    /// <summary>The podium of a results screen: the four racers and the four disqualified marks.</summary>
    protected static T Podium<T>() where T : MonoBehaviour
    {
        var results = Make<T>();
        // The four racer Transforms and the four disqualified marks are also set by name through
        // reflection, so T must declare these public fields.
        foreach (var name in new[] { "duck", "enemy1", "enemy2", "enemy3" }) typeof(T).GetField(name).SetValue(results, Go().transform);
        typeof(T).GetField("disqualified").SetValue(results, Gos(4));
        return results;
    }
}
