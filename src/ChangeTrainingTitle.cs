/*
 * At start, sets the training menu title in English or French and points the four training buttons
 * at the scenes for the current game 3 league.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChangeTrainingTitle : MonoBehaviour
{
	public DynamicText title ;
	public ClickToScene running ;
	public ClickToScene swimming ;
	public ClickToScene flying ;
	public ClickToScene climbing ;
	public virtual void Start ()
	{
		// League 1 uses scene names ending in 3, league 2 in 3b and league 3 in 3c; any other
		// value leaves the title and scene names as they were set in the scene.
		if (Globals3.currentleague == 1)
		{
			title.SetText(MultiTranslate("AMATEUR TRAINING", "ENTRAÎNEMENT AMATEUR"));
			running.sceneName = "RunningTraining3";
			swimming.sceneName = "SwimmingTraining3";
			flying.sceneName = "FlyingTrainingMenu3";
			climbing.sceneName = "ClimbingTraining3";
		}		else if (Globals3.currentleague == 2)
		{
			title.SetText(MultiTranslate("ADVANCED TRAINING", "ENTRAÎNEMENT AVANCÉE"));
			running.sceneName = "RunningTraining3b";
			swimming.sceneName = "SwimmingTraining3b";
			flying.sceneName = "FlyingTrainingMenu3b";
			climbing.sceneName = "ClimbingTraining3b";
		}		else if (Globals3.currentleague == 3)
		{
			title.SetText(MultiTranslate("PRO TRAINING", "ENTRAÎNEMENT PRO"));
			running.sceneName = "RunningTraining3c";
			swimming.sceneName = "SwimmingTraining3c";
			flying.sceneName = "FlyingTrainingMenu3c";
			climbing.sceneName = "ClimbingTraining3c";
		}
	}
	
	/// <summary>
	/// Returns the French text only when the language is French; English and every other language
	/// get the English text.
	/// </summary>
	public virtual string MultiTranslate (string english, string french)
	{
		// Example: with G.language set to French the inner test fails its != check and picks
		// french; with English the outer test picks english directly.
		return G.language != Languages.English ? (G.language != Languages.French ? english : french) : english;
	}
}
