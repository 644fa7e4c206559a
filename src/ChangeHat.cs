/*
 * Shows the hat sprite at index Globals.hat once at start, so hat 0 is the first element.
 */
using UnityEngine;

[System.Serializable]
public class ChangeHat : MonoBehaviour
{
	public SpriteRenderer sr;
	public Sprite[] hats;
	
	public virtual void Start() {
		sr.sprite = hats[Globals.hat];
	}
	
	public virtual void Update() {
	}
	
}
