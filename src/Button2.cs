/*
 * Fades the object to half alpha while the pointer is over it and back to full alpha on exit, but
 * only while G.desktop is true.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Button2 : MonoBehaviour
{
    public virtual void OnMouseOver()
    {
        if (G.desktop)
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 0.5f;
            GetComponent<Renderer>().material.color = color;
        }
    }

    public virtual void OnMouseExit()
    {
        if (G.desktop)
        {
            var color = GetComponent<Renderer>().material.color;
            color.a = 1;
            GetComponent<Renderer>().material.color = color;
        }
    }
}
