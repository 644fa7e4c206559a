/*
 * At start, activates either this object or its mobile replacement depending on whether the build
 * is desktop.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChangeObjectForMobile : MonoBehaviour
{
	public GameObject mobileObject ;
	public virtual void Start ()
	{
		if (!G.desktop)
		{
			mobileObject.SetActive(true);
			// The replacement is shown before this object deactivates itself, so its Start still
			// runs first.
			gameObject.SetActive(false);
		}
		else
		{
			mobileObject.SetActive(false);
			gameObject.SetActive(true);
		}
	}
}
