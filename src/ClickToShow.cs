/*
 * On click, hides one object and shows another, for simple panel swaps.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToShow : MonoBehaviour
{
	public GameObject thingToHide ;
	public GameObject thingToShow ;
	public virtual void OnMouseDown ()
	{
		// Hiding first means the same object may be set for both without ending hidden.
		thingToHide.SetActive(false);
		thingToShow.SetActive(true);
	}
}
