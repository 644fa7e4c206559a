/*
 * Switches the duck or its single enemy into swim mode when either touches the water.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterCodeD : MonoBehaviour
{
    public RaceDuckCoded dc;
    public RaceDuckCoded e1;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        GameObject g = coll.gameObject;
        if (g.tag == "Duck") dc.mode = "swim";
        if (g.tag == "Enemy1") e1.mode = "swim";
    }
}
