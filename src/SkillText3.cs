/*
 * Writes one skill's level every frame from Globals3 xp, choosing the stat through the skills enum
 * and sending the text to a DynamicText via SetText.
 */
using System;
using UnityEngine;

[Serializable]
public class SkillText3 : MonoBehaviour{
 	public DynamicText tm;
 	public skills skill;
 	public string frenchskill;
 	public bool shorthand;
 	
 	public virtual void Update(){
 		float level;
 		// Any enum value other than Run, Flying, Swim or Climb reads energy xp.
 		if (skill == skills.Run)
 			level = (float)(Globals3.runxp/10);
 		else if (skill == skills.Flying)
 			level = (float)(Globals3.flyxp/10);
 		else if (skill == skills.Swim)
 			level = (float)(Globals3.swimxp/10);
 		else if (skill == skills.Climb)
 			level = (float)(Globals3.climbxp/10);
 		else
 			level = (float)(Globals3.energyxp/10);
 		// The English name is the enum member's name from string concatenation, so skills.Run
 		// becomes "Run"; 57 xp shows "Run: Level 5".
 		tm.SetText(MultiTranslate(skill+"", frenchskill)+": "+(shorthand ? "Lvl" : "Level" )+" "+Mathf.Floor(level));
 		
 	}
 	
 	/// <summary>
 	/// Languages other than English and French fall back to English.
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
} // END SkillText3
