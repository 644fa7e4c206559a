/*
 * Drives an arrow that lowers Globals2.colour by one per click while colour is above 1; Condition
 * gates both the click and the alpha the arrow is drawn with. Update fades it to 0.25 when
 * disabled and restores full alpha only from exactly 0.25, so the 0.5 hover tint stays until
 * OnMouseExit clears it.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ArrowBL : MonoBehaviour
{
    public virtual void Start()
    {
        if (!Condition())
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 0.5f;
            GetComponent<Renderer>().material.color = color;
        }
    }

    public virtual void Update()
    {
        if (!Condition())
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 0.25f;
            GetComponent<Renderer>().material.color = color;
        }
        else if (GetComponent<Renderer>().material.color.a == 0.25)
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 1;
            GetComponent<Renderer>().material.color = color;
        }
    }

    public virtual void OnMouseDown()
    {
        // Example: colour 2 becomes 1, after which Condition is false and further clicks do
        // nothing.
        if (Condition()) Globals2.colour--;
    }

    public virtual void OnMouseOver()
    {
        var color = GetComponent<Renderer>().material.color;
        color.a = 0.5f;
        GetComponent<Renderer>().material.color = color;
    }

    public virtual void OnMouseExit()
    {
        if (Condition())
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 1;
            GetComponent<Renderer>().material.color = color;
        }
    }

    public virtual bool Condition()
    {
        return Globals2.colour > 1;
    }
}
