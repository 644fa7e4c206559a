/*
 * On click, opens the URL set on the component; Start and Update are empty.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToURL : MonoBehaviour
{
	public string url ;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		Application.OpenURL(url);
	}
}
