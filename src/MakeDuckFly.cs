/*
 * Trigger zone that sets mode to "fly" on the player racer or one of three enemy racers, picked by
 * the entering collider's tag, and shows its sprite from Start.
 */
using UnityEngine;

public class MakeDuckFly : MonoBehaviour
{
	public RaceDuckCode dc;

	public EnemyDuckCode e1;
	public EnemyDuckCode e2;
	public EnemyDuckCode e3;

	public SpriteRenderer sr;
	public Sprite spr;

	void Start(){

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

	/// <summary>
	/// Runs every physics step while a collider stays inside, so mode is set back to "fly" if it
	/// changed meanwhile.
	/// </summary>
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
