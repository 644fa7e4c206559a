/*
 * Reacts to a collision with this ground by working out from the other object's tag which duck
 * landed. Tag Duck maps to dc, and Enemy1 to Enemy3 map to e1 to e3. A duck in "stand" mode is
 * skipped. A flying duck returns to running only if its z angle is at most 280 and then gets delay
 * 20. A swimming duck returns at once with delay 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundCode : MonoBehaviour
{
    public RaceDuckCode dc;
    public EnemyDuckCode e1;
    public EnemyDuckCode e2;
    public EnemyDuckCode e3;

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
    		// The fly check runs first. Once it switches the duck to "run", the swim check below
    		// no longer matches, so one contact changes the mode at most once.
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
    /// The dc parameter hides the field of the same name, so this acts only on the enemy passed in.
    /// </summary>
    public virtual void DoCodeForEnemy(EnemyDuckCode dc)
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
