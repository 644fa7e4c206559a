/*
 * Moves and spins this obstacle left at a rate scaled by the duck's xspeed, wraps it back to the
 * right once past x = -10, and sets the duck dead on trigger contact.
 */
using System;
using UnityEngine;

public class LogCode : MonoBehaviour
{
	public RunningDuck dc;

	// Use this for initialization
	void Start ()
	{
		
	}

	void Update ()
	{
		if (dc.go) {
			transform.position = new Vector3 (transform.position.x - dc.xspeed * 2, transform.position.y, transform.position.z);
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + dc.xspeed * 200);
			if (transform.position.x < -10) {
				// Integer Random.Range excludes the maximum, so the jump is 20 to 39 units.
				transform.position = new Vector3 (transform.position.x + UnityEngine.Random.Range (20, 40), transform.position.y, transform.position.z);
			}
		}
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		GameObject o = coll.gameObject;
		if (o.tag == "Duck") {
			dc.dead = true;
		}
	}
}
