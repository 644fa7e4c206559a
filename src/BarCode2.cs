/*
 * Drains an energy bar shown as the object's x scale while the racer is moving and nobody has
 * finished, then marks it dead and closes its eyes when the bar empties.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BarCode2 : MonoBehaviour
{
	public float total ;
	public float current ;
	public RaceDuckCode dc ;
	public GameObject openeye ;
	public GameObject closedeye ;
	public virtual void Start ()
	{
		// Capacity comes from game 2 energy xp: at 30 xp total is 3 + 30/15 = 5, which drains at
		// 0.01 per frame in 500 frames.
		total = (float)(3 + Globals2.energyxp / 15);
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
		// True once any of the four game 2 results slots holds 1, which stops the drain.
		return Globals2.results[0] == 1 || Globals2.results[1] == 1 || Globals2.results[2] == 1 || Globals2.results[3] == 1;
	}
}
