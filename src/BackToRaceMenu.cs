/*
 * On click, shows menu1 and hides menu2; Start and Update are empty.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BackToRaceMenu : MonoBehaviour
{
	public GameObject menu1 ;
	public GameObject menu2 ;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		// menu1 is activated before menu2 is hidden, so this also works when the script sits on
		// menu2 itself.
		menu1.SetActive(true);
		menu2.SetActive(false);
	}
}
