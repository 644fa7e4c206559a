/*
 * Sets the mode of RaceDuckCodec racers from trigger contact: an overlapping object tagged Duck or
 * Enemy1 to Enemy3 switches the racer held for that tag to "climb" on every stay callback and back
 * to "run" on exit.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ClimbBarCodeC : MonoBehaviour
{
    public RaceDuckCodec dc;
    public RaceDuckCodec e1;
    public RaceDuckCodec e2;
    public RaceDuckCodec e3;
    private SpriteRenderer sr;
    public Sprite spr;

    public virtual void Start()
    {
        // The renderer is looked up on this GameObject, so one must be attached or Start fails
        // here.
        sr = (SpriteRenderer) GetComponent(typeof(SpriteRenderer));
        sr.sprite = spr;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay2D(Collider2D coll)
    {
        var other = coll.gameObject;
        if (other.tag == "Duck") dc.mode = "climb";
        if (other.tag == "Enemy1") e1.mode = "climb";
        if (other.tag == "Enemy2") e2.mode = "climb";
        if (other.tag == "Enemy3") e3.mode = "climb";
    }

    public virtual void OnTriggerExit2D(Collider2D coll)
    {
        var other = coll.gameObject;
        if (other.tag == "Duck") dc.mode = "run";
        if (other.tag == "Enemy1") e1.mode = "run";
        if (other.tag == "Enemy2") e2.mode = "run";
        if (other.tag == "Enemy3") e3.mode = "run";
    }
}
