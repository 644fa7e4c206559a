/*
 * Shows a 3-2-1 countdown for a two-duck race that stays on the camera's x. The sprite changes at
 * steps 60 and 120. At step 180 it hides itself and sets both RaceDuckCoded racers to "run". Its
 * renderer comes from this object in Start. After start is cleared, a later count to 180 loads
 * resultsScreen.
 */
using UnityEngine;

[System.Serializable]
public class CountdownCodeD : MonoBehaviour
{
	public Transform cam;
	public int time;
	
	private SpriteRenderer sr;
	
	public RaceDuckCoded dc;
	
	public RaceDuckCoded e1;
	
	public Sprite c3;
	public Sprite c2;
	public Sprite c1;
	public Sprite empty;
	
	public bool start = true;
	
	public string resultsScreen = "Results";
	
	public virtual void Start() {
		transform.position = new Vector3(cam.position.x, transform.position.y, transform.position.z);
		sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
	}
	
	public virtual void FixedUpdate() {
		transform.position = new Vector3(cam.position.x, transform.position.y, transform.position.z);
		
		time++;

		if(time ==0) { sr.sprite = c3; }
		if(time ==60) { sr.sprite = c2; }
		if(time ==120) { sr.sprite = c1; }
		if(time ==180) { 
			
			sr.sprite = empty;
			if(!start) { Application.LoadLevel(resultsScreen); }
			
			gameObject.SetActive(false);
			dc.mode = "run";
			e1.mode = "run";
			start = false;
		}
		
		
		
	}
}
