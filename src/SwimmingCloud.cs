/*
 * Scrolls a cloud left by the duck's xspeed each frame, wrapping it 24 units right once it passes
 * x -12.
 */
using System;
using UnityEngine;

[Serializable]
public class SwimmingCloud : MonoBehaviour{
public SwimmingDuck dc;

public virtual void Start(){
	
}

public virtual void Update(){
	Vector3 pos = transform.position;
	pos.x = transform.position.x-dc.xspeed;
	transform.position = pos;
	if (transform.position.x < -12){
		pos = transform.position;
		pos.x += 24;
		transform.position = pos;
		pos = transform.position;
		// The integer overload of Random.Range excludes its maximum, so each wrapped cloud gets a
		// whole-number height from 2 to 5.
		pos.y = UnityEngine.Random.Range(2,6);
		transform.position = pos;
	}
}
} // END SwimmingCloud
