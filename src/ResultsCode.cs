/*
 * Shows the end-of-race screen for the first game's globals. Start picks a background from
 * Globals.currentrace, builds every possible message in the current language, then calls
 * SetUpPosition for finishing slots 0 to 3 in order. Those calls must come before the message
 * branch, because SetUpPosition sets playerposition when it finds the duck. A first place on a
 * race not yet marked in Globals.completed marks it, adds coins to Globals.coins and shows a prize
 * message. A repeat win, or a lower place, only changes the text.
 */
using UnityEngine;

[System.Serializable]
public class ResultsCode : MonoBehaviour {

	public Transform duck;
	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public GameObject[] disqualified;
	
	public int playerposition;
	
	public TextMesh resulttxt;
	
	public SpriteRenderer bg;
	public Sprite beginnerbg;
	public Sprite amateurbg;
	public Sprite expertbg;
	
	public void  Start (){
		// Races up to 4 use the beginner background, races 5 to 8 the amateur one, and races above
		// 8 the expert one; for example, race 6 fails both tests and gets amateurbg.
		if(Globals.currentrace<=4){
			bg.sprite = beginnerbg;
		} else if(Globals.currentrace>8){
			bg.sprite = expertbg;
		} else {
			bg.sprite = amateurbg;
		}
	
		// Default used when no slot holds result code 1: the second-place message is shown then.
		playerposition = 2;
		
		
		// GetPrize runs here before the outcome is known, and returns null outside races 1 to 12;
		// C# concatenation turns null into an empty string, so the text still builds.
		string prizeScenario = MultiTranslate("You came first!\n\nYou win 100 coins\nand have unlocked\nthe " + GetPrize(Globals.currentrace) + "\n(you can purchase\nthis in the shop for\n100 coins)","Vous êtes arrivé en\npremier!\n\nVous gagnez 100\npièces et vous avez\naccès à la\n" + GetPrize(Globals.currentrace) + " (vous\npouvez l’acheter au\nmagasin pour 100\npièces)");
		string hatscenario = MultiTranslate("You came first!\n\nYou win 50 coins\nand have unlocked\nthe colour '" + GetPrize(Globals.currentrace) + "' (you can\npurchase this in the\nshop for 50 coins)","Vous êtes arrivé en\npremier!\n\nVous gagnez 50\npièces et vous avez\naccès à la couleur\n" + GetPrize(Globals.currentrace) + " (vous\npouvez l’acheter au\nmagasin pour 50\npièces)");
		string prizescen2 = MultiTranslate("You came first!\n\nYou have already\nwon the prizes for\nthis race","Vous êtes arrivé en\npremier!\n\nVous avez déjà reçu le\nprix pour cette course");
		string secondscen = MultiTranslate("You came second!\n\nSo close yet so far.\nTrain up your duck\nthen come back\nand try again","Vous êtes arrivé en\ndeuxième!\n\nVous étiez à deux\ndoigts. Entraînez\nvotre canard et\nvenez essayer\nencore");
		string thirdscen = MultiTranslate("You came third!\n\nAt least you wern't\nlast. Train up your\nduck then come\nback and try again","Vous êtes arrivé en\ntroisième!\n\nC’est mieux qu’être\nen dernière.\nEntraînez votre\ncanard et venez\nessayer encore");
		string lastscene = MultiTranslate("You came last!\n\nOh no! Train up\nyour duck then\ncome back and try\nagain","Vous êtes arrivé en\ndernière!\n\nMince! Entraînez\nvotre canard et\nvenez essayer\nencore");

		
		// Slot 0 is first place on the top row at y 1.52, and each later row is about 1.55 lower;
		// only y changes, so each racer keeps its x.
		SetUpPosition(0,1.52f);
		SetUpPosition(1,-0.02f);
		SetUpPosition(2,-1.57f);
		SetUpPosition(3,-3.12f);
		
		if(playerposition == 1){
			// Completion is indexed directly by race number, so the array needs at least
			// currentrace + 1 entries. Marking the race first means a later win takes the else
			// branch and pays nothing.
			if(Globals.completed[Globals.currentrace] == false){
				Globals.completed[Globals.currentrace] = true;
					// Races 4, 8 and 12 pay 100 coins with prizeScenario; every other race pays 50
					// with hatscenario.
					if(Hat(Globals.currentrace)){
						Globals.coins = (Globals.coins) + 100;
						resulttxt.text = prizeScenario;
					}
					else{
						Globals.coins = (Globals.coins) + 50;
						resulttxt.text = hatscenario;
					}
			}
			else{
				resulttxt.text = prizescen2;
			}
		}
		// These checks follow the first-place block as separate ifs; only one of them can match a
		// single playerposition value.
		if (playerposition == 2){resulttxt.text = secondscen;}
		if (playerposition == 3){resulttxt.text = thirdscen;}
		if (playerposition == 4){resulttxt.text = lastscene;}
	}
	
	public void  Update (){}
	
	/// <summary>
	/// Globals.results[input] holds which racer finished in slot input: 1 is the duck, and 2 to 4
	/// are enemy1 to enemy3. The matching racer is moved to row ypos and the slot's disqualified
	/// marker is hidden. For any other code, nothing moves and the marker stays active.
	/// </summary>
	public virtual void  SetUpPosition ( int input, float ypos  ){
	if (Globals.results[input] == 1){
		playerposition = input + 1;
		var p = duck.position;
		p.y = ypos;
		duck.position = p;
		disqualified[input].SetActive(false);
	}
	else if (Globals.results[input] == 2){
		var p = enemy1.position;
		p.y = ypos;
		enemy1.position = p;
		disqualified[input].SetActive(false);
	}
	else if (Globals.results[input] == 3){
		var p = enemy2.position;
		p.y = ypos;
		enemy2.position = p;
		disqualified[input].SetActive(false);
	}
	else if (Globals.results[input] == 4){
		var p = enemy3.position;
		p.y = ypos;
		enemy3.position = p;
		disqualified[input].SetActive(false);
	}
}

/// <summary>
/// True only for races 4, 8 and 12, the races whose GetPrize entry is a hat.
/// </summary>
public virtual bool  Hat ( int input  ){
if(input == 4 || input == 8 || input == 12)
{ 
	return true;
}
else
{
	return false;
	}
}

/// <summary>
/// Maps race 1 to 12 to a prize name and returns null for anything else. The English colour names
/// carry a line break to fit the English message layout.
/// </summary>
public virtual string  GetPrize ( int input  ){
	switch(input)
	{
	case 1:
		return  MultiTranslate ("Juicy\nOrange", "Juicy Orange");
	case 2:
		return  MultiTranslate ("Crazy\nRed", "Crazy Red");
	case 3:
		return  MultiTranslate ("Deep\nPurple", "Deep Purple");
	case 4:
		return  MultiTranslate ("bowler hat", "bowler hat");
	case 5:
		return  MultiTranslate ("Boring\nGrey", "Boring Grey");
	case 6:
		return  MultiTranslate ("Midnight\nBlack", "Midnight Black");
	case 7:
		return  MultiTranslate ("Pretty\nPink", "Pretty Pink");	
	case 8:
		return  MultiTranslate ("propeller hat", "propeller hat");	
	case 9:
		return  MultiTranslate ("Snow\nWhite", "Snow White");	
	case 10:
		return  MultiTranslate ("Lime\nGreen", "Lime Green");	
	case 11:
		return  MultiTranslate ("Sky\nBlue", "Sky Blue");	
	case 12:
		return  MultiTranslate ("liberty spikes", "liberty spikes");	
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
