/*
 * Tints a sprite once, when the object starts, from the colour number in Globals.colour. Each
 * value from 1 to 11 picks one fixed opaque RGB tint. Any other value leaves the renderer's colour
 * as it was.
 */
using UnityEngine;

[System.Serializable]
public class ChangeColour : MonoBehaviour
{
	/// <summary>
	/// This is the renderer to tint. It must be assigned in the inspector, because Start never
	/// looks it up.
	/// </summary>
	public SpriteRenderer sr;
	
	public virtual void Start() {
		if(Globals.colour == 1) {
			sr.color = new Color32(255, 255, 0, 255);
		}
		if(Globals.colour == 2) {
			sr.color = new Color32(153, 102, 0, 255);
		}
		if(Globals.colour == 3) {
			sr.color = new Color32(255, 153, 0, 255);
		}
		if(Globals.colour == 4) {
			sr.color = new Color32(255, 0, 0, 255);
		}
		if(Globals.colour == 5) {
			sr.color = new Color32(153, 0, 255, 255);
		}
		if(Globals.colour == 6) {
			sr.color = new Color32(153, 153, 153, 255);
		}
		if(Globals.colour == 7) {
			sr.color = new Color32(0, 0, 0, 255);
		}
		if(Globals.colour == 8) {
			sr.color = new Color32(255, 0, 255, 255);
		}
		if(Globals.colour == 9) {
			sr.color = new Color32(255, 255, 255, 255);
		}
		if(Globals.colour == 10) {
			sr.color = new Color32(153, 255, 0, 255);
		}
		if(Globals.colour == 11) {
			sr.color = new Color32(0, 153, 255, 255);
		}
		
	}
	
	public virtual void Update() {
	}
	
}
