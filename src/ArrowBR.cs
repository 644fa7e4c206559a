/*
 * Drives an arrow that raises Globals2.colour by one per click while colour is at most
 * Globals2.complete, sharing Condition between the click and the alpha logic. When disabled it is
 * drawn at 0.25 alpha; Update returns it to full alpha only from exactly 0.25, leaving the 0.5
 * hover tint for OnMouseExit to clear.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ArrowBR : MonoBehaviour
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
        if (Condition()) Globals2.colour++;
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
        // The bound is inclusive: with complete 3, a click at colour 3 still goes through, so
        // colour can reach complete + 1.
        return Globals2.colour <= Globals2.complete;
    }
}
