/*
 * Drives an arrow that raises Globals2.hat by one per click while Condition holds, using the same
 * alpha scheme as the other arrows: 0.25 when disabled, full alpha restored only from exactly
 * 0.25, and 0.5 on hover.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ArrowTR : MonoBehaviour
{
    public virtual void Start()
    {
        if (!Condition())
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 0.25f;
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
        if (Condition()) Globals2.hat++;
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
        // True while hat is below ceil((complete + 1) / 3), or while complete is 14 and hat is
        // below 7. Example: complete 5 gives ceil(2) = 2, so hat stops at 2; complete 14 gives 5,
        // but the special case lets hat climb to 7.
        return ((Globals2.hat >= Mathf.Ceil((Globals2.complete * 1f + 1) / 3)) &&
                !(Globals2.complete == 14 && Globals2.hat < 7)) == false;
    }
}
