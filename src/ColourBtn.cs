/*
 * Acts as a colour purchase button that stays locked until its linked level is completed. A click
 * while unlocked, with at least 50 coins, spends them and stores id + 1 as the colour, so id 1
 * selects colour 2.
 */
using UnityEngine;

[System.Serializable]
public class ColourBtn : MonoBehaviour
{
	public int id;
	
	public SpriteRenderer sr;
	
	public Sprite unknown;
	
	public bool locked = false;
	
	public int level;
	
	public virtual void Start() {
		// Level 0 is marked completed, so the button with id 1 is never locked.
		Globals.completed[0] = true;
		
		// Maps id to a completion index with 4 and 8 skipped, so id 5 checks level 5; any other id
		// keeps the inspector value.
		if(id == 1) { level = 0; }
		if(id == 2) { level = 1; }
		if(id == 3) { level = 2; }
		if(id == 4) { level = 3; }
		if(id == 5) { level = 5; }
		if(id == 6) { level = 6; }
		if(id == 7) { level = 7; }
		if(id == 8) { level = 9; }
		if(id == 9) { level = 10; }
		if(id == 10) { level = 11; }
		
		if(!Globals.completed[level]) { sr.sprite = unknown; locked = true; }
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnMouseDown() {
		if(Globals.coins >= 50) {
			if(!locked) {
				Globals.coins -= 50;
				Globals.colour = id + 1;
			}
		}
	}
}
