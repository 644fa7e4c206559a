/*
 * On click, plays an explosion, hides the target four frames later and destroys the whole object
 * about forty frames after the click.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DomoCode : MonoBehaviour
{
	public Animator explosionanim ;
	public GameObject domo ;
	private int deathtimer ;
	public DomoCode ()
	{
		// -1 means idle; Update ignores any value below 1.
		deathtimer = -1;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (deathtimer > 0)
		{
			deathtimer -= 1;
			// From 42, this point comes four frames after the click, when the target is hidden and
			// its collider stops blocking as a trigger.
			if (deathtimer == 38)
			{
				domo.SetActive(false);
				GetComponent<Collider2D>().isTrigger = true;
			}
			if (deathtimer == 1) Destroy(gameObject);
		}
	}
	
	public virtual void OnMouseDown ()
	{
		explosionanim.SetTrigger("explode");
		// A second click before destruction restarts the countdown at 42.
		deathtimer = 42;
	}
}
