/*
 * Shows the end-of-race screen for the Globals3 game. It places and mirrors racers from
 * Globals3.results and sets the result through DynamicText.SetText along with a place label. No
 * coins are paid here. A new first place raises the Globals3.complete high-water mark, and on
 * certain races it redirects the menu button's target scene.
 */
using UnityEngine;

[System.Serializable]
public class ResultsCode3 : MonoBehaviour {

	public Transform duck;
	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public GameObject[] disqualified;
	
	public int playerposition;
	
	public DynamicText resulttxt;
	public TextMesh positiontxt;
	
	public ClickToScene menubtn;
	
	public void  Start (){		
		string prizeScenario = MultiTranslate("CONGRATULATIONS YOU WON! \nNOW GO WIN ALL THE\nOTHER RACES!","FÉLICITATIONS, VOUS AVEZ GAGNÉ!\nMAINTENANT ALLEZ GAGNER\nTOUTES LES AUTRES COURSES!");
		string prizescen2 = MultiTranslate("YOU HAVE ALREADY WON\nTHIS RACE, AND HAVE JUST\nWON IT AGAIN. NICE!","VOUS AVEZ DÉJÀ GAGNÉ CETTE\nCOURSE, ET VOUS VENEZ DE LA\nGAGNER ENCORE. CHOUETTE!");
		string secondscen = MultiTranslate("SO CLOSE YET SO FAR!\nTRAIN UP YOUR DUCK THEN\nCOME BACK AND TRY AGAIN!","VOUS ÉTIEZ À DEUX DOIGTS!\nENTRAÎNEZ VOTRE CANARD\nET VENEZ ESSAYER ENCORE!");
		string thirdscen = MultiTranslate("AT LEAST YOU WEREN'T LAST.\nTRAIN UP YOUR DUCK THEN\nCOME BACK AND TRY AGAIN!","C’EST MIEUX QU’ÊTRE EN DERNIÈRE!\nENTRAÎNEZ VOTRE CANARD\nET VENEZ ESSAYER ENCORE!");
		string lastscene = MultiTranslate("OH NO! TRAIN UP YOUR DUCK\nTHEN COME BACK AND TRY\nAGAIN!","MINCE!\nENTRAÎNEZ VOTRE CANARD\nET VENEZ ESSAYER ENCORE!");
		
		// Slot 0 sits centred on the top step, slot 1 to its left, and slots 2 and 3 to the right,
		// each lower. Slots 2 and 3 are mirrored.
		SetUpPosition(0,0,2);
		SetUpPosition(1,-1.4f,1.5f);
		SetUpPosition(2,1.3f,1.05f);
		SetUpPosition(3,2.8f,0.5f);
		
		if(playerposition == 1){
			// Only a win above the highest race recorded counts as new; wins at or below it show
			// prizescen2.
			if(Globals3.complete < Globals3.currentrace){
				Globals3.complete = Globals3.currentrace;
				
					resulttxt.SetText (prizeScenario);
					
					// Only on a new win: races 6 and 12 send the menu button to "Evolving" and
					// race 18 to "PortalAppears". In every other case the button keeps its
					// configured sceneName.
					if(Globals3.currentrace == 6 || Globals3.currentrace == 12){
						menubtn.sceneName = "Evolving";
					}
					if(Globals3.currentrace == 18){
						menubtn.sceneName = "PortalAppears";
					}
			}
			else{
				resulttxt.SetText (prizescen2);
			}
		}
		if (playerposition == 2){resulttxt.SetText (secondscen);}
		if (playerposition == 3){resulttxt.SetText (thirdscen);}
		if (playerposition == 4){resulttxt.SetText (lastscene);}
		
		// Any playerposition outside 1 to 3, including a serialized value left when no slot holds
		// the duck, shows "4th".
		if(playerposition == 1){positiontxt.text = MultiTranslate ("1st","1er");}
			else if(playerposition == 2){positiontxt.text = MultiTranslate ("2nd","2e");}
			else if(playerposition == 3){positiontxt.text = MultiTranslate ("3rd","3e");}
			else {positiontxt.text = MultiTranslate ("4th","4e");}
	}
	
	public void  Update (){}
	
	/// <summary>
	/// Result code 1 is the duck, and 2 to 4 are the enemies. The racer in the slot is moved to its
	/// coordinates, slots 2 and 3 get their x scale negated, and the slot's disqualified marker is
	/// hidden.
	/// </summary>
	public virtual void  SetUpPosition ( int  input,   float  xpos ,  float  ypos  ){
	if (Globals3.results[input] == 1){
		playerposition = input + 1;
		var p = duck.position;
		p.x = xpos;
		duck.position = p;
		p = duck.position;
		p.y = ypos;
		duck.position = p;
		var s = duck.localScale;
		s.x = (input <= 1)?  duck.localScale.x : -duck.localScale.x;
		duck.localScale = s;
		disqualified[input].SetActive(false);
	}
	else if (Globals3.results[input] == 2){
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
	else if (Globals3.results[input] == 3){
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
	else if (Globals3.results[input] == 4){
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
