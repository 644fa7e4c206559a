/*
 * Loads a named scene once a frame-based countdown drops below zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ChangeSceneAfterDelay : MonoBehaviour
{
	public int delay ;
	public string sceneName ;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		delay -= 1;
		// With delay 0 the scene loads on the first Update, since 0 - 1 = -1.
		if (delay < 0) Application.LoadLevel(sceneName);
	}
}
