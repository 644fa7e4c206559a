/*
 * On click, restarts the current attempt: a combo challenge goes back to its first level and
 * target, any other scene reloads itself.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToReload : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		if (G.iscombo)
		{
			G.combodone = 0;
			// The target must be reset with the level counter, or the first level would keep the
			// last level's target.
			G.challengetarget = G.combotarget[0];
			Application.LoadLevel(G.combolevels[0]);
		}		else Application.LoadLevel(Application.loadedLevelName);
	}
}
