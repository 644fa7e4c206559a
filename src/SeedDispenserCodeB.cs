/*
 * Sells a seed for coins: when the seed isn't already on screen and enough coins remain, a click
 * deducts price and places the seed at this dispenser without dragging it.
 */
using System;
using UnityEngine;

[Serializable]
public class SeedDispenserCodeB : MonoBehaviour{
public bool purple;
public SeedCodeB seedcode;
public int price;

public virtual void OnMouseDown(){
	if (!seedcode.onscreen && Globals3.coins >=price){
		Globals3.coins -= price;
		seedcode.onscreen = true;
		seedcode.drag = false;
		seedcode.gameObject.active = true;
		seedcode.gameObject.transform.position = transform.position;
	}
}
} // END SeedDispenserCodeB
