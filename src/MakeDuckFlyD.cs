/*
 * Single-rival trigger zone: sets mode to "fly" on the player or the Enemy1 racer by tag, on entry
 * and on each step inside; other tags are ignored.
 */
using UnityEngine;

public class MakeDuckFlyD : MonoBehaviour
{
	public RaceDuckCoded dc;

	public RaceDuckCoded e1;

	SpriteRenderer sr;
	public Sprite spr;

	void Start(){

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
	}
}
