/*
 * Shows a 3-2-1 countdown that stays on the camera's x and counts FixedUpdate steps, changing
 * sprite at steps 60 and 120. At step 180 it hides itself and sets the player and three enemy
 * ducks to "run". Once start has been cleared, the next count to 180 also loads the results scene.
 */
using UnityEngine;

[System.Serializable]
public class CountdownCode : MonoBehaviour
{
	public Transform cam;
	public int time;
	
	public SpriteRenderer sr;
	
	public RaceDuckCode dc;
	
	public EnemyDuckCode e1;
	public EnemyDuckCode e2;
	public EnemyDuckCode e3;
	
	public Sprite c3;
	public Sprite c2;
	public Sprite c1;
	public Sprite empty;
	
	public bool start = true;
	
	public string resultsScreen = "Results";
	
	public virtual void Start() {
		transform.position = new Vector3(cam.position.x, transform.position.y, transform.position.z);
	}
	
	public virtual void FixedUpdate() {
		transform.position = new Vector3(cam.position.x, transform.position.y, transform.position.z);
		
		time++;

		if(time ==0) { sr.sprite = c3; }
		if(time ==60) { sr.sprite = c2; }
		if(time ==120) { sr.sprite = c1; }
		if(time ==180) { 
			
			sr.sprite = empty;
			
			// LoadLevel takes effect at the end of the frame, so the lines below still run after
			// it.
			if(!start) { Application.LoadLevel(resultsScreen); }
			
			gameObject.SetActive(false);
			dc.mode = "run";
			e1.mode = "run";
			e2.mode = "run";
			e3.mode = "run";
			start = false;
		}
		
		
		
	}
}
