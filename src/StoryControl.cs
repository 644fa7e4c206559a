/*
 * Pages through five story panels. A click advances story, Update shows only the current page's
 * panel, and a click on page 5 loads the Menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class StoryControl : MonoBehaviour{
public int story = 1;
public GameObject s1;
public GameObject s2;
public GameObject s3;
public GameObject s4;
public GameObject s5;
public GameObject skip;
public GameObject back;
	
public virtual void Start(){

}
		
public virtual void Update(){
	// Skip is offered only on the first page; every later page shows back instead.
	if (story == 1){
		skip.SetActive(true);
		back.SetActive(false);
		s1.SetActive(true);
	}else{
		skip.SetActive(false);
		back.SetActive(true);
		s1.SetActive(false);
	}
	if (story == 2)
		s2.SetActive(true);
	else
		s2.SetActive(false);
	if (story == 3)
		s3.SetActive(true);
	else
		s3.SetActive(false);
	if (story == 4)
		s4.SetActive(true);
	else
		s4.SetActive(false);
	if (story == 5)
		s5.SetActive(true);
	else
		s5.SetActive(false);
}
	
public virtual void OnMouseDown(){
	// Values past 5 aren't reachable by clicking, since the last page loads the scene instead of
	// advancing.
	if (story < 5){
		story += 1;
	}else{
		Application.LoadLevel("Menu");
	}
}
} // END StoryControl
