/*
 * On click, hides one story object and shows another, stepping between story panels.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChangeStory : MonoBehaviour
{
	public GameObject storyToHide ;
	public GameObject storyToShow ;
	public virtual void OnMouseDown ()
	{
		// Hiding first means the same object may be set for both without ending hidden.
		storyToHide.SetActive(false);
		storyToShow.SetActive(true);
	}
}
