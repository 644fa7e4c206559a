/*
 * Builds a stats screen once at start from Globals2. It adds a climb level that is displayed but
 * left out of the total, the rank and the duck type.
 */
using System;
using UnityEngine;

[Serializable]
public class StatsCode2 : MonoBehaviour{
 	public TextMesh flytxt;
 	public TextMesh swimtxt;
	public TextMesh runtxt;
	public TextMesh energytxt;
	public TextMesh climbtxt;
 	public TextMesh totaltxt;
	public TextMesh xptxt;
	public TextMesh coinstxt;
	public TextMesh ranktxt;
 	public TextMesh nextranktxt;
 	public TextMesh ducktypetxt;
 	
 	
 	
public virtual void Start(){
	// The total sums fly, swim, run and energy in level units; totaltxt multiplies it back by ten
	// to show raw xp.
	double totalxp = (Globals2.flyxp + Globals2.swimxp + Globals2.runxp + Globals2.energyxp)/10;
	climbtxt.text = "" + (Globals2.climbxp/10);
	flytxt.text = "" + (Globals2.flyxp/10);
	swimtxt.text = "" + (Globals2.swimxp/10);
	runtxt.text = "" + (Globals2.runxp/10);
	energytxt.text = "" + (Globals2.energyxp/10);
	totaltxt.text = "" + (totalxp*10);
	xptxt.text = "" + totalxp;
	coinstxt.text = "" + Globals2.coins;
	ranktxt.text = "" + GetRank((int)totalxp);
	// The next rank uses total plus 100, so any total past 500 shows N/A here, because GetRank
	// returns N/A above 600.
	nextranktxt.text = "" + GetRank((int)(totalxp+100));
	ducktypetxt.text = "" + GetDuckType();	
}

public virtual void Update(){

}


/// <summary>
/// Checks upper bounds from the top down: up to 19 Baby Duckling, up to 49 Duckling, 99 Beginner,
/// 159 Trainee, 199 Amateur, 299 Speedy Duck, 399 Professional, 499 King of Ducks, 600 Duck God,
/// and N/A beyond that.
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
/// Fly wins only with a strict lead over the other three, and run with a strict lead over swim and
/// energy. Swim wins only when strictly above energy, so equal swim and energy give Energetic.
/// </summary>
public virtual string GetDuckType(){
	if (Globals2.flyxp>Globals2.runxp && Globals2.flyxp>Globals2.swimxp && Globals2.flyxp>Globals2.energyxp )
		return "Aerialist";
	else if (Globals2.runxp>Globals2.swimxp && Globals2.runxp>Globals2.energyxp )
		return "Sprinter";
	else if (Globals2.swimxp<=Globals2.energyxp )
		return "Energetic";
	else
		return "Swimmer";
}

} // END StatsCode2
