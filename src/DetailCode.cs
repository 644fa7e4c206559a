/*
 * Shows exactly one sprite from a list, the one at currentType, hiding all others whenever the
 * type changes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DetailCode : MonoBehaviour
{
	public int currentType ;
	public GameObject[] sprites ;
	private int oldtype ;
	public virtual void Start ()
	{
		Clear();
	}
	
	public virtual void Update ()
	{
		// Clearing only on change avoids toggling every sprite each frame; the chosen sprite is
		// reactivated every frame anyway.
		if (oldtype != currentType)
		{
			oldtype = currentType;
			Clear();
		}
		// currentType must be a valid index into sprites.
		sprites[currentType].SetActive(true);
	}
	
	public virtual void Clear ()
	{
		for (var index = 0; index < sprites.Length; index++) sprites[index].SetActive(false);
	}
}
