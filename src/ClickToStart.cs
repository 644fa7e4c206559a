/*
 * On click, starts the game at the story when all four game 1 xp values are zero, otherwise at the
 * menu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToStart : MonoBehaviour
{
	public virtual void OnMouseDown ()
	{
		// Any xp above zero skips the story, so it plays only on a fresh save.
		if (Globals.energyxp == 0 && Globals.flyxp == 0 && Globals.runxp == 0 && Globals.swimxp == 0) Application.LoadLevel("Story");		else Application.LoadLevel("Menu");
	}
}
