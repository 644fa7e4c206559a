/*
 * Fills a stats screen once at start from Globals. It shows per-skill levels (xp/10), the totals,
 * coins, a rank from GetRank for the current total and for the total plus 100, and a duck type
 * from GetDuckType chosen by which xp is highest.
 */
using System;
using UnityEngine;

[Serializable]
public class StatsCode : MonoBehaviour{
 	public TextMesh flytxt;
 	public TextMesh swimtxt;
	public TextMesh runtxt;
	public TextMesh energytxt;
 	public TextMesh totaltxt;
	public TextMesh xptxt;
	public TextMesh coinstxt;
	public TextMesh ranktxt;
 	public TextMesh nextranktxt;
 	public TextMesh ducktypetxt;
 	
 	
 	
public virtual void Start(){
	// The total is in level units and counts fly, swim, run and energy; totaltxt multiplies it
	// back by ten.
	double totalxp = (Globals.flyxp + Globals.swimxp + Globals.runxp + Globals.energyxp)/10;
	flytxt.text = "" + (Globals.flyxp/10);
	swimtxt.text = "" + (Globals.swimxp/10);
	runtxt.text = "" + (Globals.runxp/10);
	energytxt.text = "" + (Globals.energyxp/10);
	totaltxt.text = "" + (totalxp*10);
	xptxt.text = "" + totalxp;
	coinstxt.text = "" + Globals.coins;
	ranktxt.text = "" + GetRank((int)totalxp);
	// The next rank is looked up 100 levels ahead; for example, a total of 150 shows Trainee now
	// and Speedy Duck next.
	nextranktxt.text = "" + GetRank((int)(totalxp+100));
	ducktypetxt.text = "" + GetDuckType();	
}

public virtual void Update(){

}


/// <summary>
/// Bands are: up to 19 Baby Duckling, 20–49 Duckling, 50–99 Beginner, 100–159 Trainee, 160–199
/// Amateur, 200–299 Speedy Duck, 300–399 Professional, 400–499 King of Ducks, 500–600 Duck God, and
/// above 600 N/A.
/// </summary>
public virtual string GetRank(int input){
	if (input<=600)
		if (input<=499)
			if (input<=399)
				if (input<=299)
					if (input<=199)	
						if (input<=159)
							if (input<=99)
								if (input<=49)
									if (input<=19)
										return "Baby Duckling";
									else
										return "Duckling";
								else
									return "Beginner";
							else
								return "Trainee";
						else
							return "Amateur";
					else
						return "Speedy Duck";
				else
					return "Professional";
			else
				return "King of Ducks";
		else
			return "Duck God";
	return  "N/A";
}

/// <summary>
/// Ties resolve by order: fly needs a strict lead over all three others and run over swim and
/// energy; for example, fly 2, run 2, swim 4, energy 4 gives Energetic.
/// </summary>
public virtual string GetDuckType(){
	if (Globals.flyxp>Globals.runxp && Globals.flyxp>Globals.swimxp && Globals.flyxp>Globals.energyxp )
		return "Aerialist";
	else if (Globals.runxp>Globals.swimxp && Globals.runxp>Globals.energyxp )
		return "Sprinter";
	else if (Globals.swimxp<=Globals.energyxp )
		return "Energetic";
	else
		return "Swimmer";
}

} // END StatsCode
