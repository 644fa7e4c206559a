/*
 * Shows the chosen hat every frame, with a label for each Globals.hat value from 0 to 5 and the
 * sprite at the same index.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowHat : MonoBehaviour{
public TextMesh hattext;
public Sprite[] hatimg;
public SpriteRenderer sr;

public virtual void Start(){
	
}

public virtual void Update(){
	if (Globals.hat == 0){
		hattext.text = "Hatless";
	} else if (Globals.hat == 1){
		hattext.text = "Flat Cap";
	} else if (Globals.hat == 2){
		hattext.text = "Bowler\nHat";
	} else if (Globals.hat == 3){
		hattext.text = "Propeller\nHat";
	} else if (Globals.hat == 4){
		hattext.text = "Liberty\nSpikes";
	} else if (Globals.hat == 5){
		hattext.text = "Champion's\nCrown";
	}
	// Hat 0 (hatless) has its own sprite at hatimg[0], so the index needs no offset.
	sr.sprite = hatimg[Globals.hat];
}
} // END ShowHat
