/*
 * On click, opens the treasure hunt app's store page on iPhone or Android and a web page on every
 * other platform.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ClickToTreasureHunt : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		// Platform tests run in order, so the final else catches desktop, web and editor.
		if (Application.platform == RuntimePlatform.IPhonePlayer) Application.OpenURL("itms-apps://itunes.apple.com/app/idIOS_APP_ID_C");		else if (Application.platform == RuntimePlatform.Android) Application.OpenURL("market://details?id=com.studio.duck_life_treasure_hunt");		else Application.OpenURL("http://m.studio.example/duck_life_treasure_hunt.html");
	}
}
