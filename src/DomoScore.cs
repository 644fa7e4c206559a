/*
 * Runs a frame-counted round, showing seconds left and the score each frame, and when time runs
 * out swaps panels and shows the final score.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DomoScore : MonoBehaviour
{
	public DynamicText finalscoretxt ;
	public GameObject thingToHide ;
	public GameObject thingToShow ;
	public DynamicText scoretxt ;
	public DynamicText timetxt ;
	public int score ;
	private float timeleft ;
	public DomoScore ()
	{
		// 1800 frames, shown as 30 seconds when the count is divided by 60.
		timeleft = 1800f;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		timeleft -= 1;
		// Rounding up keeps the display at 30 until 60 frames have passed: timeleft 1799 gives
		// ceil(29.98) = 30.
		timetxt.SetText(RuntimeServices.op_Addition("0:", Mathf.Ceil(timeleft / 60)));
		scoretxt.SetText(RuntimeServices.op_Addition(string.Empty, score));
		// The end panels are set again on every frame after time runs out.
		if (!(timeleft >= 0))
		{
			thingToHide.SetActive(false);
			thingToShow.SetActive(true);
			finalscoretxt.SetText(RuntimeServices.op_Addition("SCORE: ", score));
		}
	}
}
