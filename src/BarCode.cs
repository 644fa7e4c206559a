/*
 * Drains an energy bar shown as the object's x scale while the racer is moving and nobody has
 * finished, then marks it dead and closes its eyes when the bar empties.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BarCode : MonoBehaviour
{
	public float total ;
	public float current ;
	public RaceDuckCode dc ;
	public GameObject openeye ;
	public GameObject closedeye ;
	public virtual void Start ()
	{
		// Capacity grows with game 1 energy xp: at 40 xp total is 2 + 40/20 = 4, which drains at
		// 0.01 per frame in 400 frames.
		total = (float)(2 + Globals.energyxp / 20);
		current = total;
	}
	
	public virtual void Update ()
	{
		if (dc.mode != "stand" && !DuckHasFinished())
		{
			current -= 0.01f;
			var vec = transform.localScale;
			// Scale x is the fraction left, so it falls from 1 at the start to 0 when empty.
			vec.x = current / total;
			transform.localScale = vec;
			if (!(current > 0))
			{
				dc.dead = true;
				openeye.SetActive(false);
				closedeye.SetActive(true);
			}
		}
	}
	
	public virtual bool DuckHasFinished ()
	{
		// True once any of the four results slots holds 1, which stops the drain for every bar.
		return Globals.results[0] == 1 || Globals.results[1] == 1 || Globals.results[2] == 1 || Globals.results[3] == 1;
	}
}
