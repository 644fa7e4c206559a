using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToChallengeMenu : MonoBehaviour
{
	/// <summary>
	/// Always goes back to the RetroMenu scene.
	/// </summary>
	public virtual void OnMouseDown ()
	{
		Application.LoadLevel("RetroMenu");
	}
}
