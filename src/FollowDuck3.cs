/*
 * Follows the duck like FollowDuck2, but reads Globals3.currentrace. When y is set it also follows
 * on the vertical axis. Start sets the x window, snaps x to the left edge and, when following on
 * y, snaps y straight to the duck and sets a y window. FixedUpdate eases x (and y) by 1/20 of the
 * gap, then clamps x, then y. The extents are private, so any race without an entry keeps them at
 * 0, which pins that axis at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowDuck3 : MonoBehaviour
{
    private double extentLeft;
    private double extentRight;
    private double extentUp;
    private double extentDown;
    public Transform duck;

    public bool y;

    public virtual void Start()
    {
	    SetUpRange(1,0,21.3f);
	    SetUpRange(2,49.5f,52);
	    SetUpRange(3,0,52);
	    SetUpRange(4,17.5f,26.2f);
	    SetUpRange(5,38.5f,54);
	    SetUpRange(6,0,75.7f);
	    SetUpRange(7,11,21.5f);
	    SetUpRange(8,39,55);
	    SetUpRange(9,0,66);
	    SetUpRange(10,0,4.84f);
	    SetUpRange(11,37.85f,98.9f);
	    SetUpRange(12,0,98.9f);
	    SetUpRange(13,0,54);
	    SetUpRange(14,10,54);
	    SetUpRange(15, 0, 150);
	    SetUpRange(16, 63, 114.7f);
	    // Race 17 has equal edges, so x stays fixed at 50.5.
	    SetUpRange(17, 50.5f, 50.5f);
	    SetUpRange(18, 0, 127);
	    SetUpRange(19, 0, 264);
	    Vector3 pos = transform.position;
	    pos.x = (float)extentLeft;
	    transform.position = pos;

	    // Unlike x, which starts at the left edge, y starts exactly on the duck.
	    if (y) {
	        pos = transform.position;
	        pos.y = duck.position.y;
	        transform.position = pos;
        	
		    // Only races 10 to 19 get a y window, with the bottom at 0 and the top at 15 or 18.
		    // With y set in any other race, both y edges stay 0 and y is held at 0.
		    SetUpYRange(10,15,0);
		    SetUpYRange(11,15,0);
		    SetUpYRange(12,15,0);
		    SetUpYRange(13,15,0);
		    SetUpYRange(14,15,0);
		    SetUpYRange(15,15,0);
		    SetUpYRange(16,18,0);
		    SetUpYRange(17,18,0);
		    SetUpYRange(18,18,0);
		    SetUpYRange(19,18,0);
	    }
    }

    public virtual void FixedUpdate()
    {
	    Vector3 pos = transform.position;
	    pos.x = transform.position.x + (duck.position.x - transform.position.x)/20;
	    transform.position = pos;
	    if (y) {
	        pos = transform.position;
	        // This works the same as x: with the camera at y = 0 and the duck at 10, one step
	        // gives 0.5.
	        pos.y = transform.position.y + (duck.position.y - transform.position.y)/20;
	        transform.position = pos;
	    }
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

	    if (y) {
		    // The y clamp is checked only when y is set. Otherwise extentUp and extentDown are
		    // ignored.
		    if (transform.position.y < extentDown) {
    		    pos = transform.position;
    		    pos.y = (float)extentDown;
    		    transform.position = pos;
		    }
		    if (transform.position.y > extentUp) {
		        pos = transform.position;
		        pos.y = (float)extentUp;
		        transform.position = pos;
		    }
	    }
    }

    public virtual void SetUpRange(int currentrace, double left, double right)
    {
	    if (Globals3.currentrace == currentrace) {
		    extentLeft = left;
		    extentRight = right;
		}
    }

    /// <summary>
    /// The arguments are top first, then bottom; swapping them would clamp every y to a single
    /// edge.
    /// </summary>
    public virtual void SetUpYRange(int currentrace, double up, double down)
    {
	    if (Globals3.currentrace == currentrace) {
		    extentUp = up;
		    extentDown = down;
		}
    }


}
