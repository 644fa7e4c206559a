/*
 * Drives a computer racer through the run, climb, fly and swim sections. Start rolls four skills
 * around the enemy level of the store picked by the ducklife flags, then places the duck at the
 * current race's start point. Each FixedUpdate acts on mode, which is set from outside; the
 * countdown sets it to "run". Skills become hop size and rate, climb, flight and swim speed,
 * applied by writing Rigidbody2D velocity and gravity scale directly.
 */
using UnityEngine;

[System.Serializable]
public class EnemyDuckCode : MonoBehaviour
{
	public float runxp;
	public float flyxp;
	public float swimxp;
	public float climbxp;
	
	/// <summary>
	/// Start points are indexed by currentrace - 1, so race 1 uses element 0.
	/// </summary>
	public float[] startposx;
	public float[] startposy;
	
	public Animator anim;
	
	/// <summary>
	/// Holds the steps left in the current hop: 0 stops the push on the next step, and -1 means
	/// idle.
	/// </summary>
	public int wheretomove;
	public float jumpsize;

	public GameObject swimfoot;
	public GameObject normalfoot;
	
	public string mode = "stand";
	
	public double delay = 50;
	
	public GameObject wing;
	
	public bool ducklife2;
	public bool ducklife3;
	
	public virtual void Start() {
		if(ducklife2) {
			// Random.Range with int bounds excludes the top, so each skill lands from enelvl - 50
			// to enelvl + 49.
			runxp = Globals2.enelvl + Random.Range(-50, 50);
			flyxp = Globals2.enelvl + Random.Range(-50, 50);
			swimxp = Globals2.enelvl + Random.Range(-50, 50);
			climbxp = Globals2.enelvl + Random.Range(-50, 50);
			
			transform.position = new Vector3(startposx[Globals2.currentrace-1], transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, startposy[Globals2.currentrace-1], transform.position.z);
		}
		else if(ducklife3) {
			runxp = Globals3.enelvl + Random.Range(-50, 50);
			flyxp = Globals3.enelvl + Random.Range(-50, 50);
			swimxp = Globals3.enelvl + Random.Range(-50, 50);
			climbxp = Globals3.enelvl + Random.Range(-50, 50);
			
			transform.position = new Vector3(startposx[Globals3.currentrace-1], transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, startposy[Globals3.currentrace-1], transform.position.z);
		}
		else {
				runxp = Globals.enelvl + Random.Range(-50, 50);
				flyxp = Globals.enelvl + Random.Range(-50, 50);
				swimxp = Globals.enelvl + Random.Range(-50, 50);
				climbxp = Globals.enelvl + Random.Range(-50, 50);
				
				transform.position = new Vector3(startposx[Globals.currentrace-1], transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, startposy[Globals.currentrace-1], transform.position.z);
				
				// Race 13 fixes run, swim and fly at 1450, while climb keeps its rolled value.
				if(Globals.currentrace == 13) {
					runxp = 1450f;
					swimxp = 1450f;
					flyxp = 1450f;
				}
				
		}
		
		// Sets the hop push speed; a run xp of 1000 gives 3 + 2 = 5.
		jumpsize = 3 + runxp/500;
	}
	
	public virtual void FixedUpdate() {
		
		// After HopRight sets 19, the push lasts 19 steps and x velocity is zeroed on the 20th.
		if(wheretomove > 0) {
			wheretomove--;
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(jumpsize, gameObject.GetComponent<Rigidbody2D>().velocity.y);
		}
		else if(wheretomove == 0) {
			wheretomove--;
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, gameObject.GetComponent<Rigidbody2D>().velocity.y);
		}
		
		if(anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Roll")) {
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(2, gameObject.GetComponent<Rigidbody2D>().velocity.y);
		}
		
		//SWIM
		swimfoot.GetComponent<Animator>().SetBool("swim", mode == "swim");
		
		//RUN
		if(mode == "run") {
			// eulerAngles.z reads from 0 to 360, so this test snaps only tilts from 0 up to 10.
			if(transform.eulerAngles.z > -10 && transform.eulerAngles.z < 10) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0); }
			
			if(ducklife2 || ducklife3) { 
				swimfoot.SetActive(false);
				normalfoot.SetActive(true);
			}
			
				// Larger tilts turn on by 10 per step until they wrap past 360 into the snap
				// range.
				if(transform.eulerAngles.z > 10) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 10); }
				gameObject.GetComponent<Rigidbody2D>().gravityScale = 2;
			
			//JUMP
			
			delay -= 1;
			if(delay <= 0) {
				// A hop fires only while vertical speed is above -1. Otherwise it retries on the
				// next step, since delay stays at or below 0.
				if(gameObject.GetComponent<Rigidbody2D>().velocity.y > -1) {
					HopRight();
					// Higher run xp shortens the wait: 1000 xp gives 500/50 + 24 = 34 steps.
					delay = ((1500-runxp)/50)+24;
				}
			}
		}
		
		//CLIMB
		
		if(mode == "climb") {
			if(ducklife2 || ducklife3) { 
				swimfoot.SetActive(true);
				normalfoot.SetActive(false);
			}
			
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(1, gameObject.GetComponent<Rigidbody2D>().velocity.y);
			
			// Sets the climb rate; 500 climb xp gives 1 + 2 = 3 upward.
			float jumpup = 1 + (climbxp/250);
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, jumpup);
		
			anim.SetBool("climbmode", true);
			// A tilt above 10 ends the climb pose, turning the duck and pushing it forward at 5.
			if(transform.eulerAngles.z > 10) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 10);
			
				gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(5, gameObject.GetComponent<Rigidbody2D>().velocity.y);
				anim.SetBool("climbmode", false);
			}
		}
		else {
			anim.SetBool("climbmode", false);
		}
		
		//FLY
		
		if(mode == "fly") {

			anim.SetBool("flymode", true);
			// Zeroing delay makes the check below always pass, and a later switch to run hops on
			// its first step.
			delay = 0;
			if(delay <= 0) {
				
				wing.SetActive(true);
				
				float fly = 1 + (flyxp/300);
				gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(fly, gameObject.GetComponent<Rigidbody2D>().velocity.y);
						

				gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
				
				// When the tilt is at or below 10 or above 280, the duck pitches by -10 and rises
				// at 2 with at least 5 forward. Otherwise it sinks at 1.
				if(transform.eulerAngles.z > 280 || transform.eulerAngles.z <= 10) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - 10);
				
					gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 2);
					
					if(gameObject.GetComponent<Rigidbody2D>().velocity.x < 5) { gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(5, gameObject.GetComponent<Rigidbody2D>().velocity.y); }
				}
				else {
					gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, -1);
				}
			}
			
		}
		else { 
			wing.SetActive(false);
			anim.SetBool("flymode", false);
		}
		
		//SWIM
		
		if(mode == "swim") {
			if(ducklife2 || ducklife3) { 
				swimfoot.SetActive(true);
				normalfoot.SetActive(false);
			}
			
			wing.SetActive(false);
			// Tilts above 350, or exactly 0, drop by 5, and tilts between 100 and 345 rise by 10,
			// so the duck settles between 345 and 350.
			if(transform.eulerAngles.z > 350 || transform.eulerAngles.z == 0) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - 5); }
			if(transform.eulerAngles.z < 345 && transform.eulerAngles.z > 100) { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 10); }
			
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);
			
			// Sets the swim speed; 500 swim xp gives 2 + 1 = 3.
			float swimspeed = 2 + (swimxp/500);
			gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(swimspeed, gameObject.GetComponent<Rigidbody2D>().velocity.y);
			
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		}
	}
	
	/// <summary>
	/// Starts a hop by firing the animator trigger and arming 19 push steps for FixedUpdate.
	/// </summary>
	public virtual void HopRight() {
		anim.SetTrigger("hop");
		
		wheretomove = 19;
	}
}
