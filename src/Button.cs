/*
 * Tilts the object 2 degrees on z while the pointer hovers over it and straightens it on exit,
 * only on desktop builds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Button : MonoBehaviour
{
	public virtual void OnMouseOver ()
	{
		if (G.desktop) {
			// The whole Euler vector is read, changed and written back because a transform's
			// eulerAngles is a value, not a settable reference.
			var eulerAngles = transform.eulerAngles;
			eulerAngles.z = 2;
			transform.eulerAngles = eulerAngles;
		}
	}
	
	public virtual void OnMouseExit ()
	{
		if (G.desktop) {
			var eulerAngles = transform.eulerAngles;
			eulerAngles.z = 0;
			transform.eulerAngles = eulerAngles;
		}
	}
}
