/*
 * On click, copies this button's targetScene into the four LockCharacter references, then hides
 * one menu object and shows another.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ArcadeButton : MonoBehaviour
{
	public LockCharacter char1 ;
	public LockCharacter char2 ;
	public LockCharacter char3 ;
	public LockCharacter char4 ;
	public string targetScene ;
	public GameObject menuToHide ;
	public GameObject menuToShow ;
	public virtual void OnMouseDown ()
	{
		// All four references must be assigned, or the click stops at the first unset one before
		// the menus are swapped.
		char1.targetScene = targetScene;
		char2.targetScene = targetScene;
		char3.targetScene = targetScene;
		char4.targetScene = targetScene;
		menuToHide.SetActive(false);
		menuToShow.SetActive(true);
	}
}
