/*
 * Switches racers between climbing and running by trigger contact: an overlapping object tagged
 * Duck or Enemy1 to Enemy3 sets the racer held for that tag to "climb" on every stay callback and
 * back to "run" on exit. The sprite is applied once in Start through an assigned renderer.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ClimbBarCode : MonoBehaviour
{
    public RaceDuckCode dc;
    public EnemyDuckCode e1;
    public EnemyDuckCode e2;
    public EnemyDuckCode e3;
    public SpriteRenderer sr;
    public Sprite spr;

    public virtual void Start()
    {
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
