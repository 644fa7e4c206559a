/*
 * Scrolls and spins this obstacle left while the duck's go flag is set, wraps it right past x =
 * -10 with a freshly drawn sprite, and sets the duck dead on trigger contact.
 */
using System;
using UnityEngine;

public class LogCode2 : MonoBehaviour
{
	public RunningDuck dc;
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
			transform.position = new Vector3 (transform.position.x - dc.xspeed * 2, transform.position.y, transform.position.z);
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + dc.xspeed * 150);
			if (transform.position.x < -10) {
				transform.position = new Vector3 (transform.position.x + UnityEngine.Random.Range (20, 40), transform.position.y, transform.position.z);
				ChangeObstacle ();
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

	public virtual void ChangeObstacle ()
	{
		// Integer Random.Range(0, Length) yields 0 to Length-1, so sprites needs at least one
		// entry.
		sr.sprite = sprites [(int)Mathf.Floor (UnityEngine.Random.Range (0, sprites.Length))];
	}
}
