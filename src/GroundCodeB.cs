/*
 * Handles landing for RaceDuckCodeb racers. The collider's tag selects dc (Duck) or e1 to e3
 * (Enemy1 to Enemy3). Any racer not standing switches from "fly" to "run" when its z angle is at
 * most 280, with delay 20. A racer switches from "swim" to "run" immediately, with delay 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundCodeB : MonoBehaviour
{
    public RaceDuckCodeb dc;
    public RaceDuckCodeb e1;
    public RaceDuckCodeb e2;
    public RaceDuckCodeb e3;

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
    		// Fly is tested before swim. A duck changed to "run" here fails the swim test, so each
    		// contact changes the mode once at most.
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
	    if ((gameObject.tag == "Enemy2") && e2.mode != "stand") {
		    DoCodeForEnemy(e2);
	    }
	    if ((gameObject.tag == "Enemy3") && e3.mode != "stand") {
		    DoCodeForEnemy(e3);
	    }
    }
	
    /// <summary>
    /// The parameter dc shadows the field; only the racer passed in is updated.
    /// </summary>
    public virtual void DoCodeForEnemy(RaceDuckCodeb dc)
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
