/*
 * On click, once the settings switch reports ready, deletes the save data of the game chosen by
 * the game field (1, 2 or 3) and labels the button deleted.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DeleteData : MonoBehaviour
{
	public int game ;
	public SettingsSwitch s ;
	public DynamicText buttontext ;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		// While the switch isn't ready the click does nothing.
		if (s.ready)
		{
			// A game value other than 1, 2 or 3 deletes nothing and leaves the text unchanged.
			if (game == 1)
			{
				Globals.DeleteData();
				buttontext.SetText("DELETED");
			}
			if (game == 2)
			{
				Globals2.DeleteData();
				buttontext.SetText("DELETED");
			}
			if (game == 3)
			{
				Globals3.DeleteData();
				buttontext.SetText("DELETED");
			}
		}
	}
}
