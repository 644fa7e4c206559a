/*
 * Shows the hat sprite indexed by Globals2.hat. The renderer is taken from this object at start,
 * and the sprite is refreshed every frame when onupdate is set.
 */
using UnityEngine;

[System.Serializable]
public class ChangeHat2 : MonoBehaviour
{
	public SpriteRenderer sr;
	public Sprite[] hats;
	public bool onupdate = false;
	
	public virtual void Start() {
		sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		sr.sprite = hats[Globals2.hat];
	}
	
	public virtual void Update() {
		if(onupdate) { sr.sprite = hats[Globals2.hat]; }
	}
}
