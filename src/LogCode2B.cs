/*
 * Pushes this obstacle left through its Rigidbody2D velocity, spins it, wraps it right past x =
 * -10 with a new random sprite, and sets the duck dead on a physical collision.
 */
using System;
using UnityEngine;

public class LogCode2B : MonoBehaviour
{
	public RunningDuckB dc;
	public Sprite[] sprites;
	public SpriteRenderer sr;

	// Use this for initialization
	void Start ()
	{
		ChangeObstacle ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (dc.go) {
			// After the duck dies, the x velocity is no longer set here and is left to physics.
			if(!dc.dead){
			GetComponent<Rigidbody2D> ().velocity = new Vector2(-dc.xspeed * 150, GetComponent<Rigidbody2D> ().velocity.y);
			}
			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z - dc.xspeed * 100);
			if (transform.position.x < -10) {
				transform.position = new Vector3 (transform.position.x + UnityEngine.Random.Range (20, 40), transform.position.y, transform.position.z);
				// Vertical speed is cleared so it does not carry over after the wrap.
				GetComponent<Rigidbody2D> ().velocity = new Vector2(GetComponent<Rigidbody2D> ().velocity.x, 0);
				ChangeObstacle ();
			}
		}
	}

	void OnCollisionEnter2D (Collision2D coll)
	{
		GameObject o = coll.gameObject;
		if (o.tag == "Duck") {
			dc.dead = true;
		}
	}

	public virtual void ChangeObstacle ()
	{
		sr.sprite = sprites [(int)Mathf.Floor (UnityEngine.Random.Range (0, sprites.Length))];
	}
}
