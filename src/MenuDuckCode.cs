/*
 * Moves a menu duck in hops and pays experience in three instalments. getXP arms a 60-step timer,
 * and FixedUpdate calls GainXP at 48, 24 and 0, adding to the energyxp pool the ducklife flags
 * select, capped at 1500. A hop sets wheretomove to 19 or -19 steps of 0.0555 units, about 1.06
 * units in all, and no new hop starts until it finishes. A visible blue seed is chased before the
 * normal seed.
 */
using UnityEngine;

public class MenuDuckCode : MonoBehaviour
{
	public Animator anim;
	/// <summary>
	/// Remaining hop steps: positive moves right, negative moves left, zero means idle.
	/// </summary>
	public double wheretomove;
	public SeedCode seedcode;
	public SeedCode blueseedcode;
	public int xptimer;
	public int xpamount;
	/// <summary>
	/// Hops are refused once x is at or beyond this limit on either side; the constructor sets it
	/// to 3.5.
	/// </summary>
	public float boundary;
	public bool ducklife2;
	public bool ducklife3;

	public MenuDuckCode ()
	{
		boundary = 3.5f;
	}

	void Start ()
	{

	}

	public virtual void GainXP (int xpamount)
	{
		if (ducklife2) {
			Globals2.energyxp += xpamount;
		} else if (ducklife3) {
			Globals3.energyxp += xpamount;
		} else {
			Globals.energyxp += xpamount;
		}
		// All three pools are clamped, not just the one that was raised, so each stays at or below
		// 1500.
		if (Globals.energyxp > 1500) {
			Globals.energyxp = 1500;
		}
		if (Globals2.energyxp > 1500) {
			Globals2.energyxp = 1500;
		}
		if (Globals3.energyxp > 1500) {
			Globals3.energyxp = 1500;
		}
	}

	void FixedUpdate ()
	{
		if (xptimer > 0) {
			xptimer--;
			if (xptimer == 48) {
				GainXP (xpamount);
			} else if (xptimer == 24) {
				GainXP (xpamount);
			} else if (xptimer == 0) {
				GainXP (xpamount);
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
				// If a left hop is refused at the boundary, the else branch hops right instead, so
				// the duck turns back.
				if (Mathf.Round (UnityEngine.Random.value) == 1 && transform.position.x > -boundary) {
					HopLeft ();
				} else if (transform.position.x < boundary) {
					HopRight ();
				}
			}
		} 
		if (blueseedcode.onscreen && wheretomove == 0) {
			if (anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still")) {
				if (blueseedcode.gameObject.transform.position.x > transform.position.x) {
					if (transform.position.x < boundary) {
						HopRight ();
					}
				} else if (transform.position.x > -boundary) {
					HopLeft ();
				}
			}
			return;
		} else if (seedcode.onscreen && wheretomove == 0) {
			if (anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still")) {
				if (seedcode.gameObject.transform.position.x > transform.position.x) {
					if (transform.position.x < boundary) {
						HopRight ();
					}
				} else if (transform.position.x > -boundary) {
					HopLeft ();
				}
			}
		}
	}

	/// <summary>
	/// Starts the hop animation and schedules 19 rightward steps; x scale 1 faces the sprite right.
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
	/// Calling this again mid-countdown restarts the timer at 60, so three further payouts follow.
	/// </summary>
	public virtual void getXP (int amount)
	{
		xptimer = 60;
		xpamount = amount;
	}
}
