/*
 * When the duck touches a building part, on entry and on every contact step after, it is shifted
 * left by xspeed / 100, the same step BuildingCode scrolls the building by, so the duck is pushed
 * along with it.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BuildingPartCode : MonoBehaviour
{
    public DuckControl dc;

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        var other = coll.gameObject;
        if (other.tag == "Duck")
        {
            var position = dc.transform.position;
            position.x = (float)(dc.transform.position.x - dc.xspeed / 100);
            dc.transform.position = position;
        }
    }

    public virtual void OnCollisionStay2D(Collision2D coll)
    {
        var other = coll.gameObject;
        if (other.tag == "Duck")
        {
            var position = dc.transform.position;
            position.x = (float)(dc.transform.position.x - dc.xspeed / 100);
            dc.transform.position = position;
        }
    }
}
