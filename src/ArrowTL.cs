/*
 * Drives an arrow that lowers Globals2.hat by one per click while hat is above 0, so clicks cannot
 * take hat below 0. Condition decides both whether clicks count and the alpha: 0.25 when disabled,
 * full alpha restored by Update only from exactly 0.25, and 0.5 on hover until OnMouseExit.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ArrowTL : MonoBehaviour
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
        // Start's 0.5 lasts at most until this first Update, which overwrites it with 0.25.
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
        if (Condition()) Globals2.hat--;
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
        return Globals2.hat > 0;
    }
}
