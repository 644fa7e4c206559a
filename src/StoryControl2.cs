/*
 * Runs a three-page story viewer that turns music on in Globals2 at start and shows only the
 * current page's panel.
 */
using System;
using UnityEngine;

[Serializable]
public class StoryControl2 : MonoBehaviour{
public int story = 1;
public GameObject s1;
public GameObject s2;
public GameObject s3;
public GameObject skip;
public GameObject back;
	
public virtual void Start(){
	Globals2.music = true;
}
		
public virtual void Update(){
	// Skip appears only on page 1, and back on later pages.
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
}
	
public virtual void OnMouseDown(){
	// A click on page 3 loads Menu2 instead of advancing.
	if (story < 3){
		story += 1;
	}else{
		Application.LoadLevel("Menu2");
	}
}
} // END StoryControl2
