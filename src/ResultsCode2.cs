/*
 * Shows the end-of-race screen for the Globals2 game. It sets a background by bands of three races
 * and places and mirrors the four racers from Globals2.results. It then writes both a result
 * message and an ordinal place label. Progress is kept as a single high-water mark,
 * Globals2.complete: a first place pays out only when currentrace is above it. Prize text names
 * the item for the next race number, currentrace + 1.
 */
using UnityEngine;

[System.Serializable]
public class ResultsCode2 : MonoBehaviour {

	public Transform duck;
	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public GameObject[] disqualified;
	
	public int playerposition;
	
	public TextMesh resulttxt;
	public TextMesh positiontxt;
	
	public SpriteRenderer bg;
	public Sprite scotlandbg;
	public Sprite englandbg;
	public Sprite egyptbg;
	public Sprite hawaiibg;
	public Sprite japanbg;
	
	public void  Start (){
	
		// The prize named is one race ahead. For example, winning race 3 looks up case 4,
		// "Scotland paint and a safari hat", and Hat(3) picks this 100-coin message. If
		// currentrace is 14, GetPrize(15) is null and adds nothing to the text.
		string prizeScenario = MultiTranslate ("You win 100 coins, " + GetPrize(Globals2.currentrace+1) + "\n(go to the shop to change\ncolour or hat)", "Vous gagnez 100 pièces,\n" + GetPrize(Globals2.currentrace+1) + "\n(disponible dans le magasin)");
		string hatscenario = MultiTranslate ("You win 50 coins and have\nunlocked " + GetPrize(Globals2.currentrace+1) + " paint (go to\n the shop to change colour)", "Vous gagnez 50 pièces et\nvous avez accès à la\npeinture " + GetPrize(Globals2.currentrace+1) + "\n(disponible dans le magasin)");
		string prizescen2 = MultiTranslate ("You have already won the\nprizes for this race","Vous avez déjà reçu le\nprix pour cette course");
		string secondscen = MultiTranslate ("So close yet so far. Train\nup your duck then come\nback and try again", "Vous étiez à deux doigts.\nEntraînez votre canard et\nvenez essayer encore");
		string thirdscen = MultiTranslate ("At least you wern't last.\nTrain up your duck then\ncome back and try again","C’est mieux qu’être en\ndernière. Entraînez votre\ncanard et venez essayer\nencore");
		string lastscene = MultiTranslate ( "Oh no! Train up your duck\nthen come back and try\nagain","Mince! Entraînez votre\ncanard et venez essayer\nencore");

		// Bands of three: races 1 to 3 use Scotland, 4 to 6 England, 7 to 9 Egypt, and 10 to 12
		// Hawaii. Anything above 12 uses Japan, and 0 or below also lands on Scotland.
		if(Globals2.currentrace<=3){
			bg.sprite = scotlandbg;
		} else if(Globals2.currentrace<=6){
			bg.sprite = englandbg;
		} else if(Globals2.currentrace<=9){
			bg.sprite = egyptbg;
		} else if(Globals2.currentrace<=12){
			bg.sprite = hawaiibg;
		} else {
			bg.sprite = japanbg;
		}
		
		// Each slot has its own x and y. Slots 0 and 1 keep the racer's facing, and slots 2 and 3
		// are mirrored by SetUpPosition.
		SetUpPosition(0,-4.26f,1.46f);
		SetUpPosition(1,-5.66f,1.01f);
		SetUpPosition(2,-2.93f,0.53f);
		SetUpPosition(3,-1.43f,0.029f);
		
		// playerposition gets no default in this Start, so if no slot holds the duck, its
		// serialized value decides the text. The ordinal label then shows "4th" for any value
		// other than 1 to 3.
		if(playerposition == 1){
			// Because complete only records the highest race won, it accepts any win above it.
			// Winning race 8 with complete at 5 sets it to 8, and a later win of race 6 then shows
			// prizescen2.
			if(Globals2.complete < Globals2.currentrace){
				Globals2.complete = Globals2.currentrace;
				
					// Races 3, 6, 9 and 12 pay 100 coins; every other race pays 50.
					if(Hat(Globals2.currentrace)){
						Globals2.coins = (Globals2.coins) + 100;
						resulttxt.text = prizeScenario;
					}
					else{
						Globals2.coins = (Globals2.coins) + 50;
						resulttxt.text = hatscenario;
					}
			}
			else{
				resulttxt.text = prizescen2;
			}
		}
		if (playerposition == 2){resulttxt.text = secondscen;}
		if (playerposition == 3){resulttxt.text = thirdscen;}
		if (playerposition == 4){resulttxt.text = lastscene;}
		
		if(playerposition == 1){positiontxt.text = MultiTranslate ("1st","1er");}
			else if(playerposition == 2){positiontxt.text = MultiTranslate ("2nd","2e");}
			else if(playerposition == 3){positiontxt.text = MultiTranslate ("3rd","3e");}
			else {positiontxt.text = MultiTranslate ("4th","4e");}
	}
	
	public void  Update (){}
	
	/// <summary>
	/// Same slot lookup as the first results screen. Here x and y are both set, and the second
	/// write rereads position so the new x is kept. The x scale is negated for slots 2 and 3
	/// relative to its current value, so the same racer run through a flipped slot twice would face
	/// back again.
	/// </summary>
	public virtual void  SetUpPosition ( int input, float xpos, float ypos  ){
	if (Globals2.results[input] == 1){
		playerposition = input + 1;
		var p = duck.position;
		p.x = xpos;
		duck.position = p;
		p = duck.position;
		p.y = ypos;
		duck.position = p;
		var s = duck.localScale;
		// A negative x scale mirrors the sprite horizontally, so racers in the two right-hand
		// slots face the other way.
		s.x = (input <= 1)?  duck.localScale.x : -duck.localScale.x;
		duck.localScale = s;
		disqualified[input].SetActive(false);
	}
	else if (Globals2.results[input] == 2){
		var p = enemy1.position;
		p.x = xpos;
		enemy1.position = p;
		p = enemy1.position;
		p.y = ypos;
		enemy1.position = p;
		var s = enemy1.localScale;
		s.x = (input <= 1)?  enemy1.localScale.x : -enemy1.localScale.x;
		enemy1.localScale = s;
		disqualified[input].SetActive(false);
	}
	else if (Globals2.results[input] == 3){
		var p = enemy2.position;
		p.x = xpos;
		enemy2.position = p;
		p = enemy2.position;
		p.y = ypos;
		enemy2.position = p;
		var s = enemy2.localScale;
		s.x = (input <= 1)?  enemy2.localScale.x : -enemy2.localScale.x;
		enemy2.localScale = s;
		disqualified[input].SetActive(false);
	}
	else if (Globals2.results[input] == 4){
		var p = enemy3.position;
		p.x = xpos;
		enemy3.position = p;
		p = enemy3.position;
		p.y = ypos;
		enemy3.position = p;
		var s = enemy3.localScale;
		s.x = (input <= 1)?  enemy3.localScale.x : -enemy3.localScale.x;
		enemy3.localScale = s;
		disqualified[input].SetActive(false);
	}
}

/// <summary>
/// True only for races 3, 6, 9 and 12, the races just before GetPrize's combined paint-and-hat
/// entries at 4, 7, 10 and 13.
/// </summary>
public virtual bool  Hat ( int input  ){
	if(input == 3 || input == 6 || input == 9 || input == 12)
	{ 
		return true;
	}
	else
	{
		return false;
	}
}

/// <summary>
/// Maps 1 to 14 to a prize name and returns null otherwise. Because callers pass currentrace + 1,
/// race 13 reads case 14, and race 14 gets null.
/// </summary>
public virtual string  GetPrize ( int input  ){
	switch(input)
	{
	case 1:
		return  MultiTranslate ("yellow", "jaune");
	case 2:
		return  MultiTranslate ("brown", "brun");
	case 3:
		return  MultiTranslate ("orange", "orange");
	case 4:
		return  MultiTranslate ("Scotland\npaint and a safari hat", "peinture Écosse et un\nchapeau 'Safari'");
	case 5:
		return  MultiTranslate ("red", "rouge");
	case 6:		
		return  MultiTranslate ("purple", "violet");
	case 7:
		return  MultiTranslate ("England\npaint and a propeller hat", "peinture Angleterre et un\nchapeau 'Propeller'");
	case 8:
		return  MultiTranslate ("pink", "rose");	
	case 9:		
		return  MultiTranslate ("blue", "bleu");
	case 10:
		return  MultiTranslate ("Egypt\npaint and liberty spikes hair", "peinture Égypte et les\ncheveux 'Liberty spikes'");
	case 11:
		return  MultiTranslate("green", "vert");	
	case 12:	
		return  MultiTranslate ("white", "blanc");
	case 13:
		return  MultiTranslate ("USA\npaint and emo hair", "peinture É.-U.A. et les\ncheveux 'emo'");
	case 14:		
		return  MultiTranslate ("black", "noir");
	}
	return null;
}

/// <summary>
/// English and French return their own text; any other language falls back to English.
/// </summary>
public virtual string  MultiTranslate ( string english, string french  )
	{  
		if (G.language == Languages.English) 
		return english; 
		
		if (G.language == Languages.French) 
		return french;  
	return english;
	}
}
