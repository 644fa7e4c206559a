/*
 * On click, moves the linked RoundupControl one story step back by lowering its story counter by
 * one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BackRoundup : MonoBehaviour
{
	public RoundupControl nextbtn ;
	public virtual void OnMouseDown ()
	{
		nextbtn.story = nextbtn.story - 1;
	}
}
