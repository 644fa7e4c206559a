/*
 * Handles landing for RaceDuckCoded racers with only two contenders, dc tagged Duck and e1 tagged
 * Enemy1. A non-standing flyer with z angle at most 280 becomes a runner with delay 20. A swimmer
 * becomes a runner with delay 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundCodeD : MonoBehaviour
{
    public RaceDuckCoded dc;
    public RaceDuckCoded e1;

    public virtual void Start() {
    }

    public virtual void Update() {
    }
    	
    public virtual void OnCollisionEnter2D(Collision2D coll) {
	    CollisionCode(coll);
    }    	

    public virtual void CollisionCode(Collision2D coll)
    {
	    GameObject gameObject = coll.gameObject;
    	if ((gameObject.tag == "Duck") && dc.mode != "stand")
    	{
    		// Fly is checked before swim, so a duck just switched to run is not matched twice.
    		if (dc.mode == "fly") 
    		{
    			if (dc.transform.eulerAngles.z <= 280){
		    		dc.delay = 20;
		    		dc.mode = "run";
	    		}
    		}
    		if (dc.mode == "swim" ) {
		    		dc.delay = 0;
		    		dc.mode = "run";
		    }
    			
    	}
	    if ((gameObject.tag == "Enemy1") && e1.mode != "stand") {
		    DoCodeForEnemy(e1);
	    }
    }
	
    /// <summary>
    /// This updates only the racer passed in, whose parameter name hides the dc field.
    /// </summary>
    public virtual void DoCodeForEnemy(RaceDuckCoded dc)
    {
        if (dc.mode == "fly") 
    		{
    			if (dc.transform.eulerAngles.z <= 280){
		    		dc.delay = 20;
		    		dc.mode = "run";
	    		}
    		}
    		if (dc.mode == "swim" ) {
		    		dc.delay = 0;
		    		dc.mode = "run";
		        }
    
    }
}
