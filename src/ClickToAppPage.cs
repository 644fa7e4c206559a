/*
 * On click, opens the platform's store page for an app on iPhone, Android and macOS players; other
 * platforms do nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToAppPage : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		// The tests run in order and only the first matching platform opens a link.
		if (Application.platform == RuntimePlatform.IPhonePlayer) Application.OpenURL("itms-apps://itunes.apple.com/app/idIOS_APP_ID_A");		else if (Application.platform == RuntimePlatform.Android) Application.OpenURL("market://details?id=com.GarriVia.DuckLifeRetroPack");		else if (Application.platform == RuntimePlatform.OSXPlayer) Application.OpenURL("macappstore://itunes.apple.com/app/idMAC_APP_ID?mt=12");
	}
}
