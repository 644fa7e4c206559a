/*
 * Drains an energy bar for a RaceDuckCodec racer, scaling x by the fraction left and setting dead
 * when empty; the eye objects are held but never switched here.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class BarCode3c : MonoBehaviour
{
	private float total ;
	private float current ;
	public RaceDuckCodec dc ;
	public GameObject openeye ;
	public GameObject closedeye ;
	public virtual void Start ()
	{
		// At 45 game 3 energy xp total is 3 + 45/15 = 6, emptying at 0.01 per frame after 600
		// frames.
		total = (float)(3 + Globals3.energyxp / 15);
		current = total;
	}
	
	public virtual void Update ()
	{
		if (dc.mode != "stand" && !DuckHasFinished())
		{
			current -= 0.01f;
			var vec = transform.localScale;
			vec.x = current / total;
			transform.localScale = vec;
			if (!(current > 0)) dc.dead = true;
		}
	}
	
	public virtual bool DuckHasFinished ()
	{
		// The drain stops once any of the four game 3 results slots holds 1.
		return Globals3.results[0] == 1 || Globals3.results[1] == 1 || Globals3.results[2] == 1 || Globals3.results[3] == 1;
	}
}
