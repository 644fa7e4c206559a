/*
 * Animates one confetti piece: it spins on all three axes, falls and drifts each frame, and on
 * leaving the bottom wraps to the top with a new random spin, size, speed and colour.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Confetti : MonoBehaviour
{
	private Vector2 speed;
	public Vector3 spinspeed = new Vector3(0, 0, 0);
	public virtual void Start ()
	{
		StartCode();
	}
	
	public virtual void Update ()
	{
		var eulerAngles = transform.eulerAngles;
		// Each axis turns by a tenth of its spin speed per frame, so a spin of 50 turns 5 degrees
		// per frame.
		eulerAngles.x += spinspeed.x / 10;
		transform.eulerAngles = eulerAngles;
		eulerAngles = transform.eulerAngles;
		eulerAngles.y += spinspeed.y / 10;
		transform.eulerAngles = eulerAngles;
		eulerAngles = transform.eulerAngles;
		eulerAngles.z += spinspeed.z / 10;
		transform.eulerAngles = eulerAngles;
		var pos = transform.position;
		pos.y -= speed.y;
		transform.position = pos;
		pos = transform.position;
		pos.x += speed.x;
		transform.position = pos;
		// Falling below -5.2 moves the piece up 10.4: from y = -5.25 it reappears at 5.15 and is
		// re-randomized.
		if (!(transform.position.y >= -5.2f)) {
			pos = transform.position;
			pos.y += 10.4f;
			transform.position = pos;
			StartCode();
		}
	}
	
	/// <summary>
	/// Randomizes every per-piece value; called at start and on each wrap so reused pieces don't
	/// repeat.
	/// </summary>
	public virtual void StartCode ()
	{
		spinspeed.x = UnityEngine.Random.Range(-50f, 50f);
		spinspeed.y = UnityEngine.Random.Range(-50f, 50f);
		spinspeed.z = UnityEngine.Random.Range(-50f, 50f);
		print(spinspeed);
		var localScale = transform.localScale;
		// Width and height are drawn apart, so pieces can be stretched between half and full size
		// on each axis.
		localScale.x = UnityEngine.Random.Range(0.5f, 1);
		transform.localScale = localScale;
		var vec = transform.localScale;
		vec.y = UnityEngine.Random.Range(0.5f, 1);
		transform.localScale = vec;
		// Fall speed 0.05 to 0.2 per frame and sideways drift up to 0.05 either way.
		speed.y = UnityEngine.Random.Range(0.05f, 0.2f);
		speed.x = UnityEngine.Random.Range(-0.05f, 0.05f);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color32((byte)Mathf.Round(UnityEngine.Random.value * 255), (byte)Mathf.Round(UnityEngine.Random.value * 255), (byte)Mathf.Round(UnityEngine.Random.value * 255), 255);
	}
}
