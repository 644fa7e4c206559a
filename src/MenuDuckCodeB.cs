/*
 * At Start, keeps only the one of four duck models matching Globals3.ducktype, destroys the others
 * and uses that model's Animator. FixedUpdate then pays out a 60-step XP countdown into
 * Globals3.energyxp, capped at 1500, and moves the duck in 19-step hops within x = ±5, chasing a
 * visible blue seed before a normal one.
 */
using UnityEngine;

public class MenuDuckCodeB : MonoBehaviour
{
	[HideInInspector]public Animator anim;
	[HideInInspector]public double wheretomove;
	public SeedCodeB seedcode;
	public SeedCodeB blueseedcode;
	private int xptimer;
	private int xpamount;
	private float boundary;

	public GameObject strongduck;
	public GameObject fastduck;
	public GameObject flyduck;
    public GameObject swimduck;

	/// <summary>
	/// Because boundary is private and not serialized, the Inspector cannot override the 5 set
	/// here.
	/// </summary>
	public MenuDuckCodeB ()
	{
		boundary = 5;
	}

	void Start ()
	{
		// ducktype must be 1 to 4; any other value destroys all four models and leaves anim
		// without the Animator that FixedUpdate reads.
		int ducktype = Globals3.ducktype;
		if (ducktype != 1) {
			Destroy (strongduck);
		} else {
			anim = (Animator)strongduck.GetComponent (typeof(Animator));
		}
		if (ducktype != 2) {
			Destroy (fastduck);
		} else {
			anim = (Animator)fastduck.GetComponent (typeof(Animator));
		}
		if (ducktype != 3) {
			Destroy (flyduck);
		} else {
			anim = (Animator)flyduck.GetComponent (typeof(Animator));
		}
		if (ducktype != 4) {
            Destroy(swimduck);
        } else {
            anim = (Animator)swimduck.GetComponent(typeof(Animator));
        }
	}

	public virtual void GainXP (int xpamount)
	{
		Globals3.energyxp += xpamount;
		if (Globals3.energyxp > 1500) {
			Globals3.energyxp = 1500;
		}
	}

	void FixedUpdate ()
	{
		// Example: getXP(10) sets xptimer to 60; after 12 steps it reaches 48 and pays 10, then
		// pays 10 more at 24 and at 0, for 30 in total.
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
				if (Mathf.Round (UnityEngine.Random.value) == 1 && transform.position.x > -boundary) {
					HopLeft ();
				} else if (transform.position.x < boundary) {
					HopRight ();
				}
			}
		} 
		// A chase hop is refused once the duck is at or beyond ±5 on the seed's side.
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

	public virtual void getXP (int amount)
	{
		xptimer = 60;
		xpamount = amount;
	}
}
