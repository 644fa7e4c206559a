/*
 * Each frame during a challenge, decides it once: a visible training-over panel means failure, and
 * reaching the target score either loads the next combo level or records the challenge as
 * completed and saves.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChallengeCode : MonoBehaviour
{
	public GameObject completed ;
	public GameObject failed ;
	public GameObject trainingover ;
	public TextMesh score ;
	private bool done = false;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// The else below belongs to the done check, so it runs only after a result has been shown.
		if (G.currentchallenge > 0) if (!done)
		{
			if (trainingover.activeSelf)
			{
				failed.SetActive(true);
				done = true;
			}
			// The score text must parse as an integer. With three combo levels, combodone 0 and 1
			// advance; at 2 the challenge counts as completed.
			if (int.Parse(score.text) >= G.challengetarget) if (G.iscombo && G.combodone < G.combolevels.Length - 1)
			{
				G.combodone += 1;
				// The next level's target replaces the current one before its scene loads, and the
				// music selection is reset in all three games.
				G.challengetarget = G.combotarget[G.combodone];
				Globals.currentmusic = 0;
				Globals2.currentmusic = 0;
				Globals3.currentmusic = musictypes.AmateurMenu;
				Application.LoadLevel(G.combolevels[G.combodone]);
			}				else
			{
				G.challengescomplete[G.currentchallenge] = true;
				completed.SetActive(true);
				done = true;
				G.SaveData();
			}
		}		else
		{
			// Once the challenge is decided the training-over panel is hidden and the score is
			// moved off screen, leaving the result panel.
			trainingover.SetActive(false);
			var pos = score.transform.position;
			pos.y = 1000;
			score.transform.position = pos;
		}
	}
}
