/*
 * On non-desktop builds, swaps this object's sprite for the mobile version once at start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChangeImageForMobile : MonoBehaviour
{
	public Sprite mobileImage ;
	public virtual void Start ()
	{
		// The object needs a SpriteRenderer, since the cast result is used directly.
		if (!G.desktop) ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = mobileImage;
	}
}
