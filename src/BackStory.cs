/*
 * On click, moves the linked StoryControl one story step back by lowering its story counter by
 * one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BackStory : MonoBehaviour
{
	public StoryControl nextbtn ;
	public virtual void OnMouseDown ()
	{
		nextbtn.story = nextbtn.story - 1;
	}
}
