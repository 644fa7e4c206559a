/*
 * Counts down after any left click by triggering "go", hiding ft and loading targetscene once
 * delay frames (75 by default) have passed.
 */
using System;
using UnityEngine;

[Serializable]
public class StartFlyingTraining : MonoBehaviour{
/// <summary>
/// Starting at -1, the per-frame decrement moves away from zero, so no scene loads before a click;
/// a further click restarts the countdown.
/// </summary>
private int timer = -1;
public Animator anim;
public int delay = 75;
public GameObject ft;
public string targetscene = "FlyingTraining";

public virtual void Start(){
	
}

public virtual void Update(){
	if (Input.GetMouseButtonDown(0)){
		anim.SetTrigger("go");
		timer = delay;
		ft.SetActive(false);
	}
	timer -= 1;
	if (timer==0)
		Application.LoadLevel(targetscene);
}
} // END StartFlyingTraining
