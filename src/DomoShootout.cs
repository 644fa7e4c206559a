/*
 * Moves a target along a thrown arc from below the screen; clicking it explodes it, adds a point
 * and relaunches it from a new spot after a short delay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DomoShootout : MonoBehaviour
{
	public Animator explosionanim ;
	public GameObject domo ;
	public DomoScore scorekeeper ;
	private int deathtimer ;
	private float xspeed ;
	private float yspeed ;
	public DomoShootout ()
	{
		// -1 means not exploding, so it moves from the first frame.
		deathtimer = -1;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (deathtimer > 0)
		{
			deathtimer -= 1;
			// Eight frames after a click the target hides and its collider is disabled so it can't
			// be hit while gone.
			if (deathtimer == 38)
			{
				domo.SetActive(false);
				GetComponent<Collider2D>().enabled = false;
			}
			// At 1 the target is relaunched and shown; on the next frame the count reaches 0 and
			// movement resumes.
			if (deathtimer == 1)
			{
				Regenerate();
				domo.SetActive(true);
			}
		}
		// Movement is frozen while the explosion counts down.
		if (deathtimer < 1)
		{
			var pos = transform.position;
			pos.x += xspeed;
			transform.position = pos;
			pos = transform.position;
			pos.y += yspeed;
			transform.position = pos;
			var angles = domo.transform.eulerAngles;
			// Rotation follows drift: xspeed 0.1 turns it 5 degrees per frame.
			angles.z -= xspeed * 50;
			domo.transform.eulerAngles = angles;
			// Gravity: yspeed drops 0.01 per frame, so a launch at 0.4 peaks after 40 frames.
			yspeed -= 0.01f;
		}
		// A target that falls back below its start height is relaunched without scoring.
		if (!(transform.position.y >= -6.5f)) Regenerate();
	}
	
	public virtual void OnMouseDown ()
	{
		explosionanim.SetTrigger("explode");
		deathtimer = 46;
		scorekeeper.score = scorekeeper.score + 1;
	}
	
	/// <summary>
	/// Resets the target to the launch height at a random x and gives it a new throw.
	/// </summary>
	public virtual void Regenerate ()
	{
		GetComponent<Collider2D>().enabled = true;
		var pos = transform.position;
		pos.y = -6.5f;
		transform.position = pos;
		// The integer overload excludes 7, so startx is -7 to 6.
		var startx = UnityEngine.Random.Range(-7, 7);
		pos = transform.position;
		pos.x = startx;
		transform.position = pos;
		// The sideways speed points toward the centre: a start left of zero drifts right, and
		// otherwise drifts left.
		if (startx < 0) xspeed = UnityEngine.Random.Range(0, 0.2f);		else xspeed = UnityEngine.Random.Range(-0.2f, 0);
		yspeed = 0.3f + UnityEngine.Random.Range(0, 0.2f);
	}
}
