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
            // Unlike the other arrows this starts at 0.25, matching Update's disabled alpha.
            var alpha = 0.25f;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
    }

    public virtual void Update()
    {
        if (!Condition())
        {
            var alpha = 0.25f;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
        else if (GetComponent<Renderer>().material.color.a == 0.25)
        {
            var alpha = 1;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
    }

    public virtual void OnMouseDown()
    {
        // Increment only while enabled.
        if (Condition()) Globals2.hat++;
    }

    public virtual void OnMouseOver()
    {
        var alpha = 0.5f;
        var color = GetComponent<Renderer>().material.color;
        float newAlpha;
        color.a = newAlpha = alpha;
        Color newColor;
        GetComponent<Renderer>().material.color = newColor = color;
    }

    public virtual void OnMouseExit()
    {
        if (Condition())
        {
            var alpha = 1;
            var color = GetComponent<Renderer>().material.color;
            float newAlpha;
            color.a = newAlpha = alpha;
            Color newColor;
            GetComponent<Renderer>().material.color = newColor = color;
        }
    }

    public virtual bool Condition()
    {
        // Disabled once hat reaches ceil((complete + 1) / 3), except complete 14 lets hat go up to
        // 7; complete 5 caps at 2.
        return ((Globals2.hat >= Mathf.Ceil((Globals2.complete * 1f + 1) / 3)) &&
                !(Globals2.complete == 14 && Globals2.hat < 7)) == false;
    }

    public virtual void Main()
    {
    }
}
