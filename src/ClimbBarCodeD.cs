/*
 * Sets the mode of two RaceDuckCoded racers from trigger contact: objects tagged Duck or Enemy1
 * set their racer to "climb" on each stay callback and to "run" on exit, and other tags are
 * ignored.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ClimbBarCodeD : MonoBehaviour
{
    public RaceDuckCoded dc;
    public RaceDuckCoded e1;
    private SpriteRenderer sr;
    public Sprite spr;

    public virtual void Start()
    {
        // Requires a SpriteRenderer on this same GameObject.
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
    }

    public virtual void OnTriggerExit2D(Collider2D coll)
    {
        var other = coll.gameObject;
        if (other.tag == "Duck") dc.mode = "run";
        if (other.tag == "Enemy1") e1.mode = "run";
    }
}
