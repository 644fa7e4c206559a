/*
 * Sends a click to the promo or challenges screen, but only after a start-up delay counted down in
 * frames.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChallengeButton : MonoBehaviour
{
	public int delay = 280 ;
	public MenuSwitch menuObject ;
	public virtual void Update ()
	{
		// Counts down once per frame, so the default 280 ignores clicks for the first 281 frames.
		delay -= 1;
	}
	
	public virtual void OnMouseDown ()
	{
		// Lite builds go to the promo screen instead of the challenges.
		if (delay < 0) if (G.lite)
		{
			menuObject.MoveToPromo();
		}
		else
		{
			menuObject.MoveToChallenges();
		}
	}
}
