/*
 * Drives one duck in a 2D race, either the player's duck (enemy 0) or a rival (enemy 1 to 3).
 * Start works out the breed from Globals3.ducktype or GetEnemyType. It then picks the matching
 * animator, wing and feet objects, loads or randomizes four skill values, and puts the duck at the
 * current race's start point. On each physics step, FixedUpdate reads the mode string, which is
 * set from outside, and rewrites the Rigidbody2D velocity, gravity and rotation for running,
 * flying, climbing or swimming. In run mode the delay countdown paces hops, and HopRight sets
 * wheretomove, which FixedUpdate counts down as a burst of forward speed.
 */
using System;


[Serializable]
public class RaceDuckCodeb : UnityEngine.MonoBehaviour
{
  /// <summary>
  /// Parallel to wings, swimfeet and normalfeet: entry i belongs to breed i+1, so breeds 1 to 4
  /// need four entries in each array.
  /// </summary>
  public UnityEngine.Animator[] anims;

	public UnityEngine.Animator anim;

	public UnityEngine.Animator fastleg;

	public UnityEngine.GameObject flytypewing;

	public UnityEngine.GameObject otherfastleg;

	/// <summary>
	/// Steps of forward push left from the last hop. While positive, x velocity is set to jumpsize
	/// each step; at 0 it is zeroed once; at -1 x is left alone.
	/// </summary>
	[UnityEngine.HideInInspector]
	public int wheretomove;

	/// <summary>
	/// Start recomputes this as 3 + runxp/500, so runxp 500 gives 4.
	/// </summary>
	private float jumpsize=3f;

	/// <summary>
	/// Only stops the player's duck: a rival keeps racing even when this is set, because
	/// FixedUpdate tests dead == false || enemy != 0.
	/// </summary>
	[UnityEngine.HideInInspector]
	public bool dead=false;

	public UnityEngine.Transform[] startpos;

	public UnityEngine.GameObject[] swimfeet;

	public UnityEngine.GameObject[] normalfeet;

	private UnityEngine.GameObject swimfoot;

	private UnityEngine.GameObject normalfoot;

	/// <summary>
	/// Compared against "run", "fly", "climb" and "swim". Any other value, such as the initial
	/// "stand", leaves movement to the physics engine apart from the hop countdown.
	/// </summary>
	[UnityEngine.HideInInspector]
	public string mode="stand";

	/// <summary>
	/// Physics steps until the next hop in run mode. Fly mode sets it to 0, so switching back to
	/// run hops on the very next step.
	/// </summary>
	[UnityEngine.HideInInspector]
	public double delay=50;

	public UnityEngine.GameObject[] wings;

	private UnityEngine.GameObject wing;

	private float runxp;

	private float flyxp;

	private float swimxp;

	private float climbxp;

	[UnityEngine.HideInInspector]
	public int currentrace;

	/// <summary>
	/// 0 marks the player's duck; 1, 2 and 3 are rival slots whose breed GetEnemyType derives from
	/// the player's breed.
	/// </summary>
	public   int enemy=0;

	/// <summary>
	/// True for breed 2; such a duck uses fastleg and otherfastleg while swimming instead of
	/// swapping feet.
	/// </summary>
	private bool isfast=false;

	private bool isfly=false;

	public  virtual void Start()
	{
		// For the player's duck GetEnemyType returns 0, so only Globals3.ducktype decides these
		// flags.
		if ((enemy == 0 && Globals3.ducktype == 2)||GetEnemyType()==2)
		{
			isfast = true;
		}
		if ((enemy == 0 && Globals3.ducktype == 3)||GetEnemyType()==3)
		{
			isfly = true;
		}
		if (enemy > 0)
		{
			// Rival skills centre on Globals3.enelvl; the int overload of Random.Range excludes
			// its upper bound, so offsets run from -50 to 49.
			runxp = Globals3.enelvl + UnityEngine.Random.Range(-50, 50);
			flyxp = Globals3.enelvl + UnityEngine.Random.Range(-50, 50);
			swimxp = Globals3.enelvl + UnityEngine.Random.Range(-50, 50);
			climbxp = Globals3.enelvl + UnityEngine.Random.Range(-50, 50);
			int enemytype=this.GetEnemyType ();
			anim = anims[enemytype - 1];
			wing = wings[enemytype - 1];
			swimfoot = swimfeet[enemytype - 1];
			normalfoot = normalfeet[enemytype - 1];
		}
		else
		{
			runxp = (float)Globals3.runxp;
			flyxp = (float)Globals3.flyxp;
			swimxp = (float)Globals3.swimxp;
			climbxp = (float)Globals3.climbxp;
			// Only the player's duck copies currentrace; the start position below reads
			// Globals3.currentrace for both kinds of duck.
			currentrace = Globals3.currentrace;
			anim = anims[Globals3.ducktype - 1];
			wing = wings[Globals3.ducktype - 1];
			swimfoot = swimfeet[Globals3.ducktype - 1];
			normalfoot = normalfeet[Globals3.ducktype - 1];
		}
		// The breed adjustment scales skills by a fraction of themselves. For example, climbxp 200
		// becomes 300 with +50%, and flyxp 200 becomes 180 with -10%. A rival takes its own breed's.
		int breed = enemy > 0 ? this.GetEnemyType() : Globals3.ducktype;
		if (breed == 1)
		{
			climbxp += climbxp * 0.5f;
			flyxp -= flyxp * 0.1f;
		}
		else if (breed == 2)
		{
			climbxp -= climbxp * 0.1f;
			flyxp -= flyxp * 0.1f;
			runxp += runxp * 0.25f;
			swimxp += swimxp * 0.25f;
		}
		else if (breed == 3)
		{
			climbxp -= climbxp * 0.1f;
			flyxp += flyxp * 0.5f;
			runxp -= runxp * 0.1f;
		}
		else if (breed == 4)
		{
			climbxp -= climbxp * 0.1f;
			runxp -= runxp * 0.1f;
			swimxp += swimxp * 0.5f;
		}
		// Faster runners jump further per hop: runxp 1000 gives a hop speed of 5.
		jumpsize = 3f + (float)(runxp / 500);
		// Race number 1 uses startpos[0].
		this.transform.position = startpos[Globals3.currentrace - 1].position;
	}
	
	public  virtual void FixedUpdate()
	{
		UnityEngine.Vector2 velocity;
		UnityEngine.Vector3 angles;
		UnityEngine.Vector3 position;
		if (dead == false || enemy != 0)
		{
			if (this.wheretomove > 0)
			{
				// Decrementing first means a hop that sets 19 pushes at jumpsize for 19 steps,
				// then zeroes x on the step where it reaches 0, and then -1 stops further writes.
				this.wheretomove--;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.x = jumpsize;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
			}
			else if (this.wheretomove == 0)
			{
				this.wheretomove--;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.x = 0;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
			}
			// Runs after the hop block, so the Roll animation overrides any hop speed with x = 2
			// for that step.
			if (this.anim.GetCurrentAnimatorStateInfo(0).nameHash == UnityEngine.Animator.StringToHash("Base Layer.Roll"))
			{
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.x = 2;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
			}
			if (this.mode == "run")
			{
				// eulerAngles reads back in 0 to 360, so in practice this levels any tilt between
				// 0 and 10 degrees.
				if (this.transform.eulerAngles.z > -10 && this.transform.eulerAngles.z < 10)
				{
					angles = this.transform.eulerAngles;
					angles.z = 0;
					this.transform.eulerAngles = angles;
				}
				this.swimfoot.SetActive(false);
				this.normalfoot.SetActive(true);
				this.wing.SetActive(false);
				// A tilted duck keeps turning 10 degrees per step, e.g. 340 to 350 to 360,
				// wrapping into the 0 to 10 band that the check above levels.
				if (this.transform.eulerAngles.z > 10)
				{
					float newz = this.transform.eulerAngles.z + 10;
					angles = this.transform.eulerAngles;
					angles.z = newz;
					this.transform.eulerAngles = angles;
				}
				this.GetComponent<UnityEngine.Rigidbody2D>().gravityScale = 2;
				this.delay -= 1;
				if (this.delay <= 0)
				{
					this.HopRight();
					// Higher runxp hops more often: runxp 500 gives 44 steps, and runxp 1500 gives
					// 24.
					this.delay = (1500 - this.runxp) / 50 + 24;
				}
			}
			if (this.mode == "fly")
			{
				this.anim.SetBool("flymode", true);
				// Forced to 0, so the check below always passes while flying.
				this.delay = 0;
				if (this.delay <= 0)
				{
					this.wing.SetActive(true);
					velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
					// flyxp 300 gives a forward speed of 2.
					velocity.x = 1 + this.flyxp / 300;
					this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
					this.GetComponent<UnityEngine.Rigidbody2D>().gravityScale = 0;
					// Starting level, the duck pitches 10 degrees per step through 350, 340 and so
					// on down to 280, climbing at y 2 for those 8 steps. At 280 it falls to the
					// else branch and glides down at y -1 without turning further.
					if (this.transform.eulerAngles.z > 280 || this.transform.eulerAngles.z <= 10)
					{
						float newz = this.transform.eulerAngles.z - 10;
						angles = this.transform.eulerAngles;
						angles.z = newz;
						this.transform.eulerAngles = angles;
						velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
						velocity.y = 2;
						this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
						// During the climb x is at least 5, which beats 1 + flyxp/300 unless flyxp
						// is 1200 or more.
						if (this.GetComponent<UnityEngine.Rigidbody2D>().velocity.x < 5)
						{
							velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
							velocity.x = 5;
							this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
						}
					}
					else
					{
						velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
						velocity.y = -1;
						this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
					}
				}
				if (this.isfly)
				{
					// The breed's own wing is hidden while the flight wing is shown, and comes
					// back in the else branch below.
					this.flytypewing.SetActive(false);
				}
			}
			else
			{
				this.anim.SetBool("flymode", false);
				this.wing.SetActive(false);
				if (this.isfly)
				{
					this.flytypewing.SetActive(true);
				}
			}
			if (this.mode == "climb")
			{
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.x = 1;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				// climbxp 250 gives a climb speed of 2.
				velocity.y = 1 + this.climbxp / 250;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
				this.anim.SetBool("climbmode", true);
				// Once tilted past 10 degrees the duck keeps rotating, is pushed forward at 5, and
				// leaves the climb animation.
				if (this.transform.eulerAngles.z > 10)
				{
					float newz = this.transform.eulerAngles.z + 10;
					angles = this.transform.eulerAngles;
					angles.z = newz;
					this.transform.eulerAngles = angles;
					velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
					velocity.x = 5;
					this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
					this.anim.SetBool("climbmode", false);
				}
			}
			else
			{
				this.anim.SetBool("climbmode", false);
			}
			if (this.mode == "swim")
			{
				if (this.isfast == false)
				{
					this.swimfoot.SetActive(true);
					this.normalfoot.SetActive(false);
					// From level the nose dips 5 degrees per step, 0 to 355 to 350, then stops
					// because 350 is not above 350.
					if (this.transform.eulerAngles.z > 350 || this.transform.eulerAngles.z == 0)
					{
						float newz = this.transform.eulerAngles.z - 5;
						angles = this.transform.eulerAngles;
						angles.z = newz;
						this.transform.eulerAngles = angles;
					}
					// A tilt between 100 and 345 keeps spinning 10 degrees per step until it wraps
					// into the band handled above.
					if (this.transform.eulerAngles.z < 345)
					{
						if (this.transform.eulerAngles.z > 100)
						{
							float newz = this.transform.eulerAngles.z + 10;
							angles = this.transform.eulerAngles;
							angles.z = newz;
							this.transform.eulerAngles = angles;
						}
					}
				}
				else
				{
					// The fast breed dips further: from 0 it takes 15 steps to reach 285, sinking
					// 0.015 each step, 0.225 in all.
					if (this.transform.eulerAngles.z > 290 || this.transform.eulerAngles.z == 0)
					{
						float newz = this.transform.eulerAngles.z - 5;
						angles = this.transform.eulerAngles;
						angles.z = newz;
						this.transform.eulerAngles = angles;
						float newy = this.transform.position.y - 0.015f;
						position = this.transform.position;
						position.y = newy;
						this.transform.position = position;
					}
					if (this.transform.eulerAngles.z < 285)
					{
						if (this.transform.eulerAngles.z > 100)
						{
							float newz = this.transform.eulerAngles.z + 10;
							angles = this.transform.eulerAngles;
							angles.z = newz;
							this.transform.eulerAngles = angles;
						}
					}
				}
				this.wing.SetActive(false);
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.y = 0;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				// swimxp 500 gives a swim speed of 3.
				velocity.x = 2 + this.swimxp / 500;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
				this.GetComponent<UnityEngine.Rigidbody2D>().gravityScale = 0;
				if (this.isfast)
				{
					this.otherfastleg.SetActive(true);
					// The fastleg animator runs only while swimming and is disabled again in the
					// else branch.
					this.fastleg.enabled = true;
				}
			}
			else
			{
				if (this.isfast)
				{
					this.otherfastleg.SetActive(false);
					this.fastleg.enabled = false;
				}
			}
			if (this.isfast)
			{
				this.fastleg.SetBool("swimming", this.mode == "swim");
			}
		}
		else
		{
			// The player's dead duck dives at y -4 and x 2, pitching 5 degrees per step. From
			// level it reaches 285 after 15 steps, and the next step loads the out-of-energy
			// scene.
			if (this.transform.eulerAngles.z > 290 || this.transform.eulerAngles.z <= 10)
			{
				float newz = this.transform.eulerAngles.z - 5;
				angles = this.transform.eulerAngles;
				angles.z = newz;
				this.transform.eulerAngles = angles;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.y = -4;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
				velocity = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
				velocity.x = 2;
				this.GetComponent<UnityEngine.Rigidbody2D>().velocity = velocity;
			}
			else
			{
				UnityEngine.Application.LoadLevel("OutOfEnergy3");
			}
		}
	}

	public  virtual void HopRight()
	{
		UnityEngine.MonoBehaviour.print("hopping");
		this.anim.SetTrigger("hop");
		// Starts a 19-step forward push that FixedUpdate counts down.
		this.wheretomove = 19;
		UnityEngine.Vector3 scale = this.transform.localScale;
		// Sets the x scale back to 1, clearing any mirroring from a negative x scale.
		scale.x = 1;
		this.transform.localScale = scale;
	}

	/// <summary>
	/// Gives each rival slot one of the three breeds the player is not using, in ascending order.
	/// For example, player breed 3 gives slots 1, 2 and 3 the breeds 1, 2 and 4. Returns 0 for the
	/// player's duck or for a player breed outside 1 to 4.
	/// </summary>
	public  virtual int GetEnemyType()
	{
		int result;
		if (this.enemy == 1)
		{
			if (Globals3.ducktype == 1)
			{
				result = 2;
			}
			else if (Globals3.ducktype == 2)
			{
				result = 1;
			}
			else if (Globals3.ducktype == 3)
			{
				result = 1;
			}
			else if (Globals3.ducktype == 4)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		else if (this.enemy == 2)
		{
			if (Globals3.ducktype == 1)
			{
				result = 3;
			}
			else if (Globals3.ducktype == 2)
			{
				result = 3;
			}
			else if (Globals3.ducktype == 3)
			{
				result = 2;
			}
			else if (Globals3.ducktype == 4)
			{
				result = 2;
			}
			else
			{
				result = 0;
			}
		}
		else if (this.enemy == 3)
		{
			if (Globals3.ducktype == 1)
			{
				result = 4;
			}
			else if (Globals3.ducktype == 2)
			{
				result = 4;
			}
			else if (Globals3.ducktype == 3)
			{
				result = 4;
			}
			else if (Globals3.ducktype == 4)
			{
				result = 3;
			}
			else
			{
				result = 0;
			}
		}
		else
		{
			result = 0;
		}
		return result;
	}
}
