/*
 * A hat shop button. Start maps id to the Globals.completed entry that unlocks the hat and locks
 * the button, showing the unknown sprite, if that entry is false. A click on an unlocked hat costs
 * 100 coins and equips it.
 */
using System;
using UnityEngine;

[Serializable]
public class HatBtn : MonoBehaviour
{
    public int id;

    public SpriteRenderer sr;

    public Sprite unknown;

    public bool locked;

    public int level;

    public virtual void Start()
    {
	    // Forcing entry 0 to true keeps hat 1, which checks entry 0, always unlocked.
	    Globals.completed[0] = true;
	    if (id==1) {
		    level = 0;
		}
	    if (id==2) {
		    level = 4;
		}
	    if (id==3) {
		    level = 8;
		}
	    if (id==4) {
		    level = 12;
		}
	    if (id==5) {
		    level = 13;
		}
    	// An id outside 1 to 5 keeps the inspector's level for this check.
    	if (!Globals.completed[level]) {
	    	sr.sprite = unknown;
		    locked = true;
	    }
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
	    // No check is made on the current hat, so clicking the hat already worn charges 100 coins
	    // again.
	    if (Globals.coins >= 100 && !locked) {
		    Globals.coins = Globals.coins - 100;
		    Globals.hat = id;
	    }
    }
}
