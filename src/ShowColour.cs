/*
 * Shows the chosen colour every frame, using a two-line label for Globals.colour values 1 to 11
 * and the matching sprite from colourimg.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowColour : MonoBehaviour{
public TextMesh colourtext;
public Sprite[] colourimg;
public SpriteRenderer sr;

public virtual void Start(){
	
}

public virtual void Update(){
	if (Globals.colour == 1){
		colourtext.text = "Classic\nYellow";
	} else if (Globals.colour == 2){
		colourtext.text = "Hazel\nBrown";
	} else if (Globals.colour == 3){
		colourtext.text = "Juicy\nOrange";
	} else if (Globals.colour == 4){
		colourtext.text = "Crazy\nRed";
	} else if (Globals.colour == 5){
		colourtext.text = "Deep\nPurple";
	} else if (Globals.colour == 6){
		colourtext.text = "Boring\nGrey";
	} else if (Globals.colour == 7){
		colourtext.text = "Midnight\nBlack";
	} else if (Globals.colour == 8){
		colourtext.text = "Pretty\nPink";
	} else if (Globals.colour == 9){
		colourtext.text = "Snow\nWhite";
	} else if (Globals.colour == 10){
		colourtext.text = "Lime\nGreen";
	} else if (Globals.colour == 11){
		colourtext.text = "Sky\nBlue";
	}
	// The array is zero-based while colours start at 1, so colour 3 shows colourimg[2]; a value
	// outside 1–11 keeps the previous label.
	sr.sprite = colourimg[Globals.colour-1];
}
} // END ShowColour
