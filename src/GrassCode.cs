/*
 * Scrolls this object left by the running duck's xspeed each frame and jumps it forward when it
 * leaves the screen, making a repeating strip.
 */
using System;
using UnityEngine;

[Serializable]
public class GrassCode : MonoBehaviour
{
    public RunningDuck dc;
    
    public virtual void Start() {
    }
    

    public virtual void Update() {
	    Vector3 pos = transform.position;
	    pos.x = transform.position.x - (dc.xspeed);
	    transform.position = pos;
	    // The wrap adds 28.8 exactly. For example, at x = -19.3 the object jumps to 9.5.
	    if (transform.position.x < -19.2f)
	    {
		    pos = transform.position;
		    pos.x = transform.position.x + 28.8f;
		    transform.position = pos;
	    }
    }
}
