/*
 * Switches whichever racer touches the water into swim mode, with all four racers of the same
 * type.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterCodeB : MonoBehaviour
{
    public RaceDuckCodeb dc;
    public RaceDuckCodeb e1;
    public RaceDuckCodeb e2;
    public RaceDuckCodeb e3;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        GameObject g = coll.gameObject;
        // Each tag maps to one racer and is checked on its own, so any contact from a tagged body
        // switches that racer to "swim".
        if (g.tag == "Duck") dc.mode = "swim";
        if (g.tag == "Enemy1") e1.mode = "swim";
        if (g.tag == "Enemy2") e2.mode = "swim";
        if (g.tag == "Enemy3") e3.mode = "swim";
    }
}
