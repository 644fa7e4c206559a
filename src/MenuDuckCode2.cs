/*
 * Moves a menu duck in 19-step hops of 0.0555 units within x = ±5, and saves global data once at
 * Start. getXP arms a 60-step countdown that adds xpamount directly to Globals.energyxp when the
 * timer reaches 48, 24 and 0. While idle, the duck chases a visible blue seed before a normal one,
 * hopping only from the Still animation state.
 */
using UnityEngine;

public class MenuDuckCode2 : MonoBehaviour
{
	public Animator anim;
	public double wheretomove;
	public SeedCode seedcode;
	public SeedCode blueseedcode;
	public int xptimer;
	public int xpamount;

	void Start ()
	{
		Globals.SaveData ();
	}

	void FixedUpdate ()
	{
		if (xptimer > 0) {
			xptimer--;
			if (xptimer == 48) {
				Globals.energyxp += xpamount;
			} else if (xptimer == 24) {
				Globals.energyxp += xpamount;
			} else if (xptimer == 0) {
				Globals.energyxp += xpamount;
			}
		}
		if (wheretomove > 0) {
			wheretomove -= 1;
			transform.position = new Vector3 (transform.position.x + .05555555f, transform.position.y, transform.position.z);
		} else if (wheretomove < 0) {
			wheretomove += 1;
			transform.position = new Vector3 (transform.position.x - .05555555f, transform.position.y, transform.position.z);
		} else if (Mathf.Ceil(UnityEngine.Random.value * 100) == 1) {
			if (anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still")) {
				// Round(value) is 1 roughly half the time; a left hop refused at x of -5 or less
				// falls through to a right hop.
				if (Mathf.Round (UnityEngine.Random.value) == 1 && transform.position.x > -5) {
					HopLeft ();
				} else if (transform.position.x < 5) {
					HopRight ();
				}
			}
		} 
		// The blue seed is checked first, so it wins when both seeds are on screen.
		if (blueseedcode.onscreen && wheretomove == 0) {
			if (anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still")) {
				if (blueseedcode.gameObject.transform.position.x > transform.position.x) {
					if (transform.position.x < 5) {
						HopRight ();
					}
				} else if (transform.position.x > -5) {
					HopLeft ();
				}
			}
			return;
		} else if (seedcode.onscreen && wheretomove == 0) {
			if (anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still")) {
				if (seedcode.gameObject.transform.position.x > transform.position.x) {
					if (transform.position.x < 5) {
						HopRight ();
					}
				} else if (transform.position.x > -5) {
					HopLeft ();
				}
			}
		}
	}

	/// <summary>
	/// Triggers the hop animation, schedules 19 rightward steps and faces the sprite right with x
	/// scale 1.
	/// </summary>
	public virtual void HopRight ()
	{
		anim.SetTrigger ("hop");
		wheretomove = 19;
		transform.localScale = new Vector3 (1, transform.localScale.y, transform.localScale.z);
	}

	public virtual void HopLeft ()
	{
		anim.SetTrigger ("hop");
		wheretomove = -19;
		transform.localScale = new Vector3 (-1, transform.localScale.y, transform.localScale.z);
	}

	/// <summary>
	/// Each call restarts the countdown at 60 and replaces the amount paid by any remaining
	/// instalments.
	/// </summary>
	public virtual void getXP (int amount)
	{
		xptimer = 60;
		xpamount = amount;
	}
}
