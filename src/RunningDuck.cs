/*
 * Drives the runner duck. Each frame it drifts left by xspeed, and hops push it back right. The
 * first click starts the run, and after that, holding the button drives the jump animation. Once
 * dead is set, the duck arcs up, falls and spins. When it drops below y -6, the game-over screen
 * appears once, and coins and XP are credited to one of three global stores chosen by the
 * ducklife2 and ducklife3 flags.
 */
using UnityEngine;

[System.Serializable]
public class RunningDuck : MonoBehaviour {

	public int hopping;
	public float xspeed;
	public Animator anim;
	
	public int coins;
	public bool dead;
	public double yspeed;
	public GameObject gameover;
	
	public KeepRunningScore scoretext;
	public TextMesh distancetext;
	public TextMesh coinstext;
	public TextMesh totalcoinstext;
	public TextMesh xptext;
	
	public bool done;
	
	public bool go;
	public GameObject instructions;
	
	public bool ducklife2;
	public bool ducklife3;
	
	public RunningDuck ()
	{
		// Base speed; Start replaces it with a value raised by stored running XP.
		xspeed = 0.03f;
	}
	
	public void  Start (){
		if(ducklife3){
			// Speed rises with XP. For example, runxp 500 gives 0.03 + 0.0125 = 0.0425, and runxp
			// 1500 gives 0.0675.
			xspeed = (float)(0.03f + (Globals3.runxp/40000));
		}
		else if(ducklife2){
			xspeed = (float)(0.03f + (Globals2.runxp/40000));
		}
		else {
			xspeed = (float)(0.03f + (Globals.runxp/40000));
		}
	}
	
	public void  Update (){
		// The leftward drift runs before every check, so it also applies before the first click
		// and after death.
		var  p = transform.position;
		p.x = transform.position.x - xspeed;
		transform.position = p;
		
		if(dead == false){
			if (go){
				// Speed grows 0.00001 per frame while running, so 1000 frames add 0.01.
				xspeed = xspeed + 0.00001f;
				anim.SetBool("jumppushed",Input.GetMouseButton(0));
			}
			else{
				if(Input.GetMouseButtonDown(0)){
					go = true;
					scoretext.gameObject.active = true;
					instructions.SetActive(false);
				}
			}

			// hopping counts frames of forward push. Each push is max(xspeed, 0.06), so below 0.06
			// the net move is 0.06 - xspeed per frame. At xspeed 0.03, a 24-frame hop gains 0.72
			// units.
			if(hopping > 0){
				if(anim.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Base Layer.BigJump")){
					var  p1 = transform.position;
					p1.x = transform.position.x + ((xspeed >= 0.06f)? xspeed : 0.06f);
					transform.position = p1;
					hopping = hopping - 1;
				}
			}
				
			// During BigJump, the push exactly cancels the drift, so the duck holds its x, and any
			// hop in progress is dropped.
			if(anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.BigJump")){
					hopping = 0;
					var  p2 = transform.position;
					p2.x = transform.position.x + ((xspeed >= 0.06f)? xspeed : 0.06f);
					transform.position = p2;
			}
				
			// Once the duck drifts past x -6.4 with no hop running, a 24-frame hop starts along
			// with its animation trigger.
			if(transform.position.x < -6.4f)
			{
					if(hopping == 0){
						hopping = 24;
						anim.SetTrigger("hop");
					}
			}
		}
		else{
			anim.StopPlayback();
			var  p3 = transform.position;
			// yspeed drops 0.01 per frame, so a start of 0.1 rises for 10 frames before falling.
			// The spin is yspeed × 50 degrees per frame.
			p3.y = (float)(transform.position.y + yspeed);
			transform.position = p3;
			yspeed = yspeed - 0.01f;
			var  r = transform.eulerAngles;
			r.z = (float)(transform.eulerAngles.z + (yspeed * 50));
			transform.eulerAngles = r;
		}
		if(transform.position.y < -6){
			// done makes the payout run only once, because the duck keeps falling below -6 on
			// later frames.
			if(done == false){
				print(transform.position.y);
				done = true;
				gameover.SetActive(true);
				scoretext.gameObject.SetActive(false);
				distancetext.text = "" + Mathf.Round((float)scoretext.score);
				coinstext.text = "" + coins;
				// XP is the rounded score divided by 20; a score of 1000 gives 50 XP.
				xptext.text = "" + Mathf.Round((float)(scoretext.score/20));
				
				if(ducklife2){
					Globals2.coins += coins;
					totalcoinstext.text = "" + Globals2.coins;
					Globals2.runxp += Mathf.Round((float)(scoretext.score/20));
				}
				else if(ducklife3){
					Globals3.coins += coins;
					totalcoinstext.text = "" + Globals3.coins;
					// Globals3 XP is added only while below 500 and is then clamped to 500. The
					// Globals2 branch applies no cap, and the Globals branch clamps at 1500.
					if(Globals3.runxp<500){
						Globals3.runxp += Mathf.Round((float)(scoretext.score/20));
						if(Globals3.runxp>500){
							Globals3.runxp=500;
						}
					}
				}
				else{
					Globals.coins += coins;
					totalcoinstext.text = "" + Globals.coins;
					Globals.runxp += Mathf.Round((float)(scoretext.score/20));
					if(Globals.runxp>1500){
						Globals.runxp=1500;
					}
				}
			}
		}
	}
}
