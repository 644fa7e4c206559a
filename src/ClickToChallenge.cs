using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToChallenge : MonoBehaviour
{
	public int challenge ;
	public string[] levels ;
	public int[] targets ;
	/// <summary>
	/// One level is a single challenge; several are a combo, played in order, one target each.
	/// </summary>
	public virtual void OnMouseDown ()
	{
		G.currentchallenge = challenge;
		G.combolevels = levels;
		G.combotarget = targets;
		G.combodone = 0;
		G.challengetarget = targets[0];
		G.iscombo = levels.Length > 1;
		Application.LoadLevel(levels[0]);
	}
}
