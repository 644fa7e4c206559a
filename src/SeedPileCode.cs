/*
 * Hands out seeds from a stock counter in Globals, using the blue or the normal counter. The
 * sprite reflects the remaining count, and a click takes one seed and puts the linked seed on
 * screen, already being dragged.
 */
using System;
using UnityEngine;

[Serializable]
public class SeedPileCode : MonoBehaviour{
public bool blue;
public Sprite[] seed;
public SpriteRenderer sr;
public SeedCode seedcode;
public int curimage;
public bool seedleft;

public virtual void Start(){
 	// Counts above 4 share the last sprite, so seed needs at least five entries; for example, 7
 	// seeds left shows seed[4].
 	if (blue)
 		curimage = (Globals.blueseed<=4 ? Globals.blueseed : 4);
 	else
 		curimage = (Globals.seed<=4 ? Globals.seed : 4);
 	sr.sprite = seed[curimage];    
}

public virtual void OnMouseDown(){
	if (blue){
		if (Globals.blueseed > 0){
			seedleft = true;
		} else {
			seedleft = false;
		}
	} else {
		if (Globals.seed > 0){
			seedleft = true;
		} else {
			seedleft = false;
		}
	}
	// Nothing is taken while the previous seed is still on screen or the chosen counter is zero.
	if (!seedcode.onscreen && seedleft){
		if (blue){
			Globals.blueseed -= 1;
			curimage = (Globals.blueseed<=4 ? Globals.blueseed : 4);
		} else {
			Globals.seed -= 1;
			curimage = (Globals.seed<=4 ? Globals.seed : 4);
		}
		sr.sprite = seed[curimage];
		seedcode.onscreen = true;
		seedcode.drag = true;
		seedcode.gameObject.active = true;
		seedcode.gameObject.transform.position = transform.position;
	}
}
} // END SeedPileCode
