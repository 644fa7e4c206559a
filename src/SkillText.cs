/*
 * Labels one skill every frame as "name: Level n" (or "Lvl n" when shorthand is set), reading that
 * skill's xp from Globals2 and using the French name when that language is active.
 */
using System;
using UnityEngine;

[Serializable]
public class SkillText : MonoBehaviour{
 	public TextMesh tm;
 	public string skill;
 	public string frenchskill;
 	public bool shorthand;
 	
 	public virtual void Update(){
 		float level;
 		// A skill string matching none of these names falls through to energy xp, and the
 		// comparison is case-sensitive.
 		if (skill == "Running")
 			level = (float)(Globals2.runxp/10);
 		else if (skill == "Flying")
 			level = (float)(Globals2.flyxp/10);
 		else if (skill == "Swim")
 			level = (float)(Globals2.swimxp/10);
 		else if (skill == "Climb")
 			level = (float)(Globals2.climbxp/10);
 		else
 			level = (float)(Globals2.energyxp/10);
 		// The level is xp divided by ten and floored for display, so 57 xp shows "Level 5".
 		tm.text = MultiTranslate(skill,frenchskill)+": "+(shorthand ? "Lvl" : "Level")+" "+Mathf.Floor(level);
 	}
 	
 	/// <summary>
 	/// Any language other than English or French falls back to the English name.
 	/// </summary>
 	public virtual string MultiTranslate(string english, string french){
 		if (G.language == Languages.English){
				return english;
		}else if (G.language == Languages.French){
			return french;
		}else{
			return english;
		}
	}
} // END SkillText
