/*
 * Drives a racing duck in a 2D physics scene. On start it copies training stats and the race index
 * from one of three static global stores. For the third store it also scales those stats by duck
 * type, then places the duck at that race's start point. Each physics step branches on the mode
 * string to set Rigidbody2D velocity, gravity and tilt. Running counts down delay and calls
 * HopRight, which arms wheretomove for a burst of forward steps. Once dead is set, the duck tips
 * over and falls, then the matching out-of-energy scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class RaceDuckCode : MonoBehaviour
{
	public Animator anim;
	/// <summary>
	/// Counts the forward-push steps left after a hop. It drops to -1 when idle, so the stop branch
	/// in FixedUpdate runs once per hop.
	/// </summary>
	public int wheretomove;
	public float jumpsize = 3f;
	public bool dead;
	public float[] startposx;
	public float[] startposy;
	public GameObject swimfoot;
	public GameObject normalfoot;
	public string mode = "stand";
	/// <summary>
	/// Counts physics steps until the next hop while running. Starting at 50, the first hop comes
	/// on the fiftieth step.
	/// </summary>
	public double delay = 50;
	public GameObject wing;
	public float runxp;
	public float flyxp;
	public float swimxp;
	public float climbxp;
	public int currentrace;
	public bool ducklife2;
	public bool ducklife3;
	public virtual void Start()
	{
		// If both ducklife2 and ducklife3 are set, ducklife2 wins because it is checked first.
		if (ducklife2)
		{
			runxp = (float)Globals2.runxp;
			flyxp = (float)Globals2.flyxp;
			swimxp = (float)Globals2.swimxp;
			climbxp = (float)Globals2.climbxp;
			currentrace = Globals2.currentrace;
		}
		else if (ducklife3)
		{
			runxp = (float)Globals3.runxp;
			flyxp = (float)Globals3.flyxp;
			swimxp = (float)Globals3.swimxp;
			climbxp = (float)Globals3.climbxp;
			currentrace = Globals3.currentrace;
			// Each duck type raises some stats and cuts others. For example, type 2 with runxp 400
			// gives 400 + 100 = 500.
			if (Globals3.ducktype == 1)
			{
				climbxp += climbxp *0.5f;
				flyxp -= flyxp *0.1f;
			}
			else if (Globals3.ducktype == 2)
			{
				climbxp -= climbxp *0.1f;
				flyxp -= flyxp *0.1f;
				runxp += runxp *0.25f;
				swimxp += swimxp *0.25f;
			}
			else if (Globals3.ducktype == 3)
			{
				climbxp -= climbxp *0.1f;
				flyxp += flyxp *0.5f;
				runxp -= runxp *0.1f;
			}
			else if (Globals3.ducktype == 4)
			{
				climbxp -= climbxp *0.1f;
				runxp -= runxp *0.1f;
				swimxp += swimxp *0.5f;
			}
        }
		else
		{
			runxp = (float)Globals.runxp;
			flyxp = (float)Globals.flyxp;
			swimxp = (float)Globals.swimxp;
			// This store has no climb stat, so climbing runs at the base rate of 1.
			climbxp = 0;
			currentrace = Globals.currentrace;
		}
		// Hop speed grows with run skill: runxp 500 gives 3 + 1 = 4.
		jumpsize = 3f + (runxp / 500);
		Vector3 position = transform.position;
		// currentrace is 1-based, so both start arrays need at least currentrace entries or
		// indexing throws.
		position.x = startposx[currentrace - 1];
		transform.position = position;
		position = transform.position;
		position.y = startposy[currentrace - 1];
		transform.position = position;
	}
	
	public virtual void FixedUpdate()
	{
		if (!dead)
		{
			// While the counter is positive, the horizontal speed is held at jumpsize; on the step
			// it reaches zero, the speed is set to zero once.
			if (wheretomove > 0)
			{
				wheretomove--;
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.x = jumpsize;
				GetComponent<Rigidbody2D>().velocity = velocity;
			}
			else if (wheretomove == 0)
			{
				wheretomove--;
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.x = 0;
				GetComponent<Rigidbody2D>().velocity = velocity;
			}
			// A rolling animation overrides the hop speed with a fixed 2.
			if (anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Roll"))
			{
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.x = 2;
				GetComponent<Rigidbody2D>().velocity = velocity;
			}
			swimfoot.GetComponent<Animator>().SetBool("swim", mode == "swim");
			if (mode == "run")
			{
				// Unity reports eulerAngles from 0 to 360, so this check levels only small
				// positive tilts.
				if (transform.eulerAngles.z > -10 && transform.eulerAngles.z < 10)
				{
					Vector3 angles = transform.eulerAngles;
					angles.z = 0;
					transform.eulerAngles = angles;
				}
				if (ducklife2 || ducklife3)
				{
					swimfoot.SetActive(false);
					normalfoot.SetActive(true);
				}
				wing.SetActive(false);
				if (transform.eulerAngles.z > 10)
				{
					Vector3 angles = transform.eulerAngles;
					angles.z = (transform.eulerAngles.z) + 10;
					transform.eulerAngles = angles;
				}
				GetComponent<Rigidbody2D>().gravityScale = 2;
				delay -= 1;
				if (!(delay > 0))
				{
					this.HopRight();
					// The next hop interval shrinks with skill: runxp 0 gives 30 + 24 = 54 steps,
					// and runxp 500 gives 20 + 24 = 44.
					delay = ((1500 - runxp) / 50) + 24;
				}
			}
			if (mode == "fly")
			{
				anim.SetBool("flymode", true);
				delay = 0;
				if (!(delay > 0))
				{
					wing.SetActive(true);
					Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
					// Forward speed comes from fly skill: flyxp 600 gives 3. In the nose-up branch
					// below, it is raised to at least 5.
					velocity.x = 1 + (flyxp / 300);
					GetComponent<Rigidbody2D>().velocity = velocity;
					GetComponent<Rigidbody2D>().gravityScale = 0;
					// Near level or nose-up, the duck tilts back 10 degrees and rises at 2;
					// otherwise it sinks at 1.
					if (transform.eulerAngles.z > 280 || !(transform.eulerAngles.z > 10))
					{
						Vector3 angles = transform.eulerAngles;
						angles.z = (transform.eulerAngles.z) - 10;
						transform.eulerAngles = angles;
						velocity = GetComponent<Rigidbody2D>().velocity;
						velocity.y = 2;
						GetComponent<Rigidbody2D>().velocity = velocity;
						if (!(GetComponent<Rigidbody2D>().velocity.x >= 5))
						{
							velocity = GetComponent<Rigidbody2D>().velocity;
							velocity.x = 5;
							GetComponent<Rigidbody2D>().velocity = velocity;
						}
					}
					else
					{
						velocity = GetComponent<Rigidbody2D>().velocity;
						velocity.y = -1;
						GetComponent<Rigidbody2D>().velocity = velocity;
					}
				}
			}
			else
			{
				anim.SetBool("flymode", false);
				wing.SetActive(false);
			}
			if (mode == "climb")
			{
				if (ducklife2 || ducklife3)
				{
					swimfoot.SetActive(true);
					normalfoot.SetActive(false);
				}
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.x = 1;
				GetComponent<Rigidbody2D>().velocity = velocity;
				velocity = GetComponent<Rigidbody2D>().velocity;
				// The climb rate grows with skill: climbxp 500 gives 1 + 2 = 3.
				velocity.y = 1 + (climbxp / 250);
				GetComponent<Rigidbody2D>().velocity = velocity;
				anim.SetBool("climbmode", true);
				// Past 10 degrees of tilt, the duck leaves the climb pose and surges forward at 5.
				if (!(transform.eulerAngles.z <= 10))
				{
					Vector3 angles = transform.eulerAngles;
					angles.z = (transform.eulerAngles.z) + 10;
					transform.eulerAngles = angles;
					velocity = GetComponent<Rigidbody2D>().velocity;
					velocity.x = 5;
					GetComponent<Rigidbody2D>().velocity = velocity;
					anim.SetBool("climbmode", false);
				}
			}
			else
			{
				anim.SetBool("climbmode", false);
			}
			if (mode == "swim")
			{
				if (ducklife2 || ducklife3)
				{
					swimfoot.SetActive(true);
					normalfoot.SetActive(false);
				}
				wing.SetActive(false);
				// From level, the nose eases down 5 degrees per step until it passes 345.
				if (transform.eulerAngles.z > 350 || transform.eulerAngles.z == 0)
				{
					Vector3 angles = transform.eulerAngles;
					angles.z = (transform.eulerAngles.z) - 5;
					transform.eulerAngles = angles;
				}
				if (!(transform.eulerAngles.z >= 345))
				{
					if (!(transform.eulerAngles.z <= 100))
					{
						Vector3 angles = transform.eulerAngles;
						angles.z = (transform.eulerAngles.z) + 10;
						transform.eulerAngles = angles;
					}
				}
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.y = 0;
				GetComponent<Rigidbody2D>().velocity = velocity;
				velocity = GetComponent<Rigidbody2D>().velocity;
				// swimxp 500 gives 3. Vertical speed and gravity are zeroed so the duck holds its
				// depth.
				velocity.x = 2 + (swimxp / 500);
				GetComponent<Rigidbody2D>().velocity = velocity;
				GetComponent<Rigidbody2D>().gravityScale = 0;
			}
		}
		else
		{
			// The duck keeps turning 5 degrees per step while falling at 4 and drifting right at
			// 2. From level, 14 steps bring it to 290, and the next step loads the scene.
			if (transform.eulerAngles.z > 290 || !(transform.eulerAngles.z > 10))
			{
				Vector3 angles = transform.eulerAngles;
				angles.z = (transform.eulerAngles.z) - 5;
				transform.eulerAngles = angles;
				Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.y = -4;
				GetComponent<Rigidbody2D>().velocity = velocity;
				velocity = GetComponent<Rigidbody2D>().velocity;
				velocity.x = 2;
				GetComponent<Rigidbody2D>().velocity = velocity;
			}
			else
			{
				if (ducklife2)
				{
					Application.LoadLevel("OutOfEnergy2");
				}
				else if (ducklife3)
				{
					Application.LoadLevel("OutOfEnergy3");
				}
				else
				{
					Application.LoadLevel("OutOfEnergy");
				}
			}
		}
	}
	
	public virtual void HopRight()
	{
		anim.SetTrigger("hop");
		// Arms 19 forward-push steps in FixedUpdate and faces the sprite right.
		wheretomove = 19;
		Vector3 scale = transform.localScale;
		scale.x = 1;
		transform.localScale = scale;
	}
	
}
