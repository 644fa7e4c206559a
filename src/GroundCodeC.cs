/*
 * Handles landing for RaceDuckCodec racers. The colliding object's tag picks the player dc or one
 * of e1 to e3, and standing racers are ignored. A flyer becomes a runner with delay 20, but only
 * when its z angle is at most 280. A swimmer becomes a runner with delay 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundCodeC : MonoBehaviour
{
    public RaceDuckCodec dc;
    public RaceDuckCodec e1;
    public RaceDuckCodec e2;
    public RaceDuckCodec e3;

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
    		// Because fly is handled before swim, a racer just set to "run" here is not matched
    		// again below.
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
    /// Because the parameter dc hides the field, only the racer passed in is changed.
    /// </summary>
    public virtual void DoCodeForEnemy(RaceDuckCodec dc)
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
