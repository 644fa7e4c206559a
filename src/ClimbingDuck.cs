using UnityEngine;

/// <summary>
/// Climbing training: after a press the cave comes down past the duck at its climbing speed and the
/// duck steers toward the pointer; touching the cave's walls ends the climb.
/// </summary>
[System.Serializable]
public class ClimbingDuck : MonoBehaviour
{
	public double yspeed;
	public double xspeed;
	public bool go;
	public bool dead;
	public Vector3 mousepos;
	public CavePieceCode[] cave;
	public GameObject instructions;
	public GameObject gameover;
	public KeepClimbingScore scoretext;
	public TextMesh distancetext;
	public TextMesh xptext;
	public bool ducklife2;
	public bool ducklife3;

	public virtual void Start() {
		// Climbing speed grows with climbing xp. For example, 1200 xp gives 0.03 + 0.03 = 0.06 per
		// frame.
		if(ducklife3) { yspeed = 0.03f + Globals3.climbxp/40000; }
		else { yspeed = 0.03f + Globals2.climbxp/40000; }
	}

	public virtual void Update() {
		if(!go) {
			if(Input.GetMouseButtonDown(0)) {
				go = true;
				instructions.SetActive(false);
				scoretext.gameObject.SetActive(true);
			}
		}
		else if(!dead) {
			foreach(CavePieceCode piece in cave) {
				piece.transform.position = new Vector3(piece.transform.position.x, (float)(piece.transform.position.y - yspeed), piece.transform.position.z);
			}
			// Steers a tenth of the way to the pointer's x each frame while it is held.
			if(Input.GetMouseButton(0)) {
				mousepos = Input.mousePosition;
				mousepos.z = 1;
				xspeed = (Camera.main.ScreenToWorldPoint(mousepos).x - transform.position.x)/10;
				transform.position = new Vector3(transform.position.x + (float)xspeed, transform.position.y, transform.position.z);
			}
		}
	}

	/// <summary>
	/// The cave's walls are all the duck can touch.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D coll) {
		if(!dead) { kill(); }
	}

	/// <summary>
	/// Ends the climb once: the cave and the score stop, the totals show, and xp, the score divided
	/// by 20 and rounded, is banked for the game in play.
	/// </summary>
	public virtual void kill() {
		dead = true;
		yspeed = 0;
		gameover.SetActive(true);
		scoretext.gameObject.SetActive(false);
		distancetext.text = "" + Mathf.Round((float)scoretext.score);
		xptext.text = "" + Mathf.Round((float)(scoretext.score/20));

		if(ducklife2) {
			Globals2.climbxp += Mathf.Round((float)(scoretext.score/20));
		}
		else if(ducklife3) {
			// Capped at 500 times the current league, and never above 1500, as flying xp is.
			if(Globals3.climbxp < Globals3.currentleague * 500)
			{
				Globals3.climbxp += Mathf.Round((float)(scoretext.score/20));
				if(Globals3.climbxp > Globals3.currentleague * 500) { Globals3.climbxp = Globals3.currentleague * 500; }
			}
			if(Globals3.climbxp > 1500) { Globals3.climbxp = 1500; }
		}
	}
}
