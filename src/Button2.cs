using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Button2 : MonoBehaviour
{
    public virtual void OnMouseOver()
    {
        // Hover dimming only on desktop; pointer hover has no meaning otherwise.
        if (G.desktop)
        {
            var alpha = 0.5f;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
    }

    public virtual void OnMouseExit()
    {
        if (G.desktop)
        {
            var alpha = 1;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
    }

    public virtual void Main()
    {
    }
}
