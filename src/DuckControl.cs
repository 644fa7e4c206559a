/*
 * Steers the player duck in flight. Holding the mouse sets a target height, and forward speed
 * decays each frame. A crash, or drifting off the left edge in the ducklife2 or ducklife3 modes,
 * calls kill. kill shows the results and banks coins and fly xp into the global store picked by
 * those flags.
 */
using UnityEngine;

[System.Serializable]
public class DuckControl : MonoBehaviour
{
	public double xspeed;
	public double yspeed;
	
	public int coins;
	
	public Vector3 mousepos = new Vector3(-2.5f, 0, 4.1f);
	
	public KeepScore scoretext;
			
	public bool dead;
	
	public GameObject gameoverbg;
			
	public TextMesh distancetext;
	public TextMesh coinstext;
	public TextMesh totalcoinstext;
	public TextMesh xptext;
	
	public bool start;
	
	public bool ducklife2;
	public bool ducklife3;
	
	public bool onscreen;
	
	public virtual void Start() {
		// Starting speed grows with fly xp; under Globals, 200 xp gives 40 + 20 = 60.
		if(ducklife2) { xspeed = 40 + Globals2.flyxp/20; }
		else if(ducklife3) { xspeed = 40 + Globals3.flyxp/20; }
		else { xspeed = 40 + Globals.flyxp/10; }
		
		
	}
	
	public virtual void Update () {
		if(Input.GetMouseButton (0)) { start = true; mousepos = Input.mousePosition; mousepos.z = 4.1f; }
			
		if(transform.position.y > 5) { transform.position = new Vector3(transform.position.x, 5, transform.position.z); }
		
		// Once speed is below 6 or the duck is dead, steering stops and the fall speeds up by (6 -
		// xspeed)/200 each frame.
		if(xspeed < 6 || dead) { yspeed -= (6-xspeed)/200; }
		else if(start) {
			// Vertical speed is a tenth of the gap to the cursor in world units, so the duck eases
			// toward it.
			yspeed = (Camera.main.ScreenToWorldPoint(mousepos).y-transform.position.y)/10;
			if(yspeed > 10) { yspeed = 10; }
			if(yspeed < -10 && xspeed > 3) { yspeed = -10; }
		}
		
		double ynew = transform.position.y + yspeed;
		transform.position = new Vector3(transform.position.x, (float)ynew, transform.position.z);
		
		// Atan2 in radians times 90/PI gives half the heading in degrees, then -90 is added, so
		// level flight gives -90.
		float newdeg = Mathf.Atan2((float)yspeed*100, (float)xspeed)/Mathf.PI*90-90;
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, (float)newdeg);
		
		if(!onscreen) {
			// Slides in by a twentieth of the gap to x = -6.25 each frame until x passes -6.5.
			transform.position = new Vector3(transform.position.x + (-6.25f-transform.position.x)/20, transform.position.y, transform.position.z);
			
			if(transform.position.x > -6.5f) { onscreen = true; }
		}
		else if(ducklife2 || ducklife3) {
			if(transform.position.x < -10 && !dead) { kill(); transform.position = new Vector3(-11, transform.position.y, transform.position.z); }
		}
		
		xspeed *= 0.9975f;
		
		if(transform.position.y < -4 && !dead) { if(xspeed > 6) { xspeed = 6; } kill(); }
	}
	
	public virtual void kill () {
		dead = true;
		scoretext.gameObject.active = false;
		gameoverbg.SetActive(true);
		distancetext.text = "" + Mathf.Round((float)(scoretext.score));
		coinstext.text = "" + coins;
		
		// XP is the score divided by 50, so a score of 1250 gives 25.
		xptext.text = "" + Mathf.Round((float)(scoretext.score/50));
		
		if(ducklife2) { 
			Globals2.coins += coins;
			totalcoinstext.text = "" + Globals2.coins;
			Globals2.flyxp += Mathf.Round((float)(scoretext.score/50));
		}
		
		else if(ducklife3) { 
			Globals3.coins += coins;
			totalcoinstext.text = "" + Globals3.coins;
			// XP is added only below currentleague * 500 and is clipped to it. In league 2 with
			// 980 xp, a gain of 25 ends at 1000.
			if(Globals3.flyxp < Globals3.currentleague * 500)
			{
				Globals3.flyxp += Mathf.Round((float)(scoretext.score/50));
				if(Globals3.flyxp > Globals3.currentleague * 500) { Globals3.flyxp = Globals3.currentleague * 500; }
			}
			if(Globals3.flyxp > 1500) { Globals3.flyxp = 1500; }
		}
		else { 
			Globals.coins += coins;
			totalcoinstext.text = "" + Globals.coins;
			Globals.flyxp += Mathf.Round((float)(scoretext.score/50));
			
			if(Globals.flyxp > 1500) { Globals.flyxp = 1500; }
		}
	}
}
