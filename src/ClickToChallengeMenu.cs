using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToChallengeMenu : MonoBehaviour
{
	/// <summary>
	/// Always goes back to the RetroMenu scene. The challenge ends, and game 1's progress is put back
	/// as saved.
	/// </summary>
	public virtual void OnMouseDown ()
	{
		G.currentchallenge = 0;
		Globals.LoadData();
		Application.LoadLevel("RetroMenu");
	}
}
