/*
 * Trigger zone that sets mode to "fly" on the player or one of three rival racers, picked by the
 * collider's tag, on entry and on every step while inside.
 */
using UnityEngine;

public class MakeDuckFlyB : MonoBehaviour
{
	public RaceDuckCodeb dc;

	public RaceDuckCodeb e1;
	public RaceDuckCodeb e2;
	public RaceDuckCodeb e3;

	SpriteRenderer sr;
	public Sprite spr;

	void Start(){

		// The renderer is looked up on this GameObject rather than assigned, so one must be
		// attached here.
		sr = (SpriteRenderer)GetComponent (typeof(SpriteRenderer));
		sr.sprite = spr;
	}

	void Update ()
	{
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		GameObject o = coll.gameObject;
		if (o.tag == "Duck") {
			dc.mode = "fly";
		}
		if (o.tag == "Enemy1") {
			e1.mode = "fly";
		}

		if (o.tag == "Enemy2") {
			e2.mode = "fly";
		}

		if (o.tag == "Enemy3") {
			e3.mode = "fly";
		}
	}

	void OnTriggerStay2D (Collider2D coll)
	{
		GameObject o = coll.gameObject;
		if (o.tag == "Duck") {
			dc.mode = "fly";
		}
		if (o.tag == "Enemy1") {
			e1.mode = "fly";
		}

		if (o.tag == "Enemy2") {
			e2.mode = "fly";
		}

		if (o.tag == "Enemy3") {
			e3.mode = "fly";
		}
	}
}
