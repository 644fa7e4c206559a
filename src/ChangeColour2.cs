/*
 * Sets the object's sprite to the entry of colours picked by Globals2.colour. It does this at
 * start and, when onupdate is set, every frame.
 */
using UnityEngine;

[System.Serializable]
public class ChangeColour2 : MonoBehaviour
{
	public SpriteRenderer sr;
	public Sprite[] colours;
	public bool onupdate = false;
	
	public virtual void Start() {
		sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		ChangeColour();
	}
	
	public virtual void Update() {
		if(onupdate) { ChangeColour(); }
	}
	
	public virtual void ChangeColour() {
		// The index is one lower than the colour, so colour 1 uses element 0.
		sr.sprite = colours[Globals2.colour-1];
	}
	
}
