/*
 * Eases this object's x toward the duck on every physics step and keeps it inside a horizontal
 * window chosen for the current race. The gui transform is dragged along on x. Start picks the
 * window by calling SetUpRange for each race; only the call whose number equals
 * Globals2.currentrace takes effect. It then snaps x to the left edge. After that, FixedUpdate
 * eases, clamps and copies x to gui, in that order. A race with no entry keeps the inspector's
 * extents.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowDuck2 : MonoBehaviour
{
    public double extentLeft;
    public double extentRight;
    public Transform duck;
    public Transform gui;

    public virtual void Start()
    {
	    SetUpRange(1,14,32);
	    // Left equals right here, so for race 2 the clamp pins x at 49 and the duck is never
	    // followed.
	    SetUpRange(2,49,49);
	    SetUpRange(3,-1.32f,48);
	    SetUpRange(4,-9,1.4f);
	    SetUpRange(5,73.5f,93.3f);
	    SetUpRange(6,-9,93.3f);
	    SetUpRange(7,-9.4f,12.5f);
	    SetUpRange(8,26.2f,61.6f);
	    SetUpRange(9,-9.4f,61.6f);
	    SetUpRange(10,-5,16);
	    SetUpRange(11,70,70);
	    SetUpRange(12,-5,102.9f);
	    SetUpRange(13,-8,268.88f);
	    SetUpRange(14,-8,268.88f);
	    Vector3 pos = transform.position;
	    pos.x = (float)extentLeft;
	    transform.position = pos;
	    Vector3 guiPos = gui.position;
	    guiPos.x = transform.position.x;
	    gui.position = guiPos;
    }

    public virtual void FixedUpdate()
    {
	    Vector3 pos = transform.position;
	    // Covers 1/20 of the remaining gap each step. For example, at x = 0 with the duck at 20,
	    // the new x is 1, then 1.95, and so on.
	    pos.x = transform.position.x + (duck.position.x - transform.position.x)/20;
	    transform.position = pos;
	    // The clamp runs after the easing, so the window always overrides the duck's position.
	    if (transform.position.x < extentLeft) {
    	    pos = transform.position;
    	    pos.x = (float)extentLeft;
    	    transform.position = pos;
	    }
	    if (transform.position.x > extentRight) {
	        pos = transform.position;
	        pos.x = (float)extentRight;
	        transform.position = pos;
	    }
	    // The gui is copied after clamping so it shares the final, clamped x.
	    Vector3 guiPos = gui.position;
	    guiPos.x = transform.position.x;
	    gui.position = guiPos;
    }

    public virtual void SetUpRange(int currentrace, double left, double right)
    {
	    if (Globals2.currentrace == currentrace) {
		    extentLeft = left;
		    extentRight = right;
		}
    }

}
