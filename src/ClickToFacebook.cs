/*
 * On click, opens a social page link, using the app URL scheme on iPhone and Android and the web
 * address elsewhere.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToFacebook : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		// Both mobile platforms share one app link, so one test covers them.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) Application.OpenURL("fb://profile/FACEBOOK_PAGE_ID");		else Application.OpenURL("http://www.facebook.com/ducklifeapp");
	}
}
