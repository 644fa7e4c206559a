using UnityEngine;

public class KeepStraightInRace : MonoBehaviour
{
	public RaceDuckCode dc;

	void Update ()
	{
		// A dead or climbing duck is left free to tilt.
		if (dc.dead == false && dc.mode != "climb") {
			if (dc.anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still") || dc.anim.GetBool ("flymode") == true) {
				// Only the roll axis is zeroed, so the duck keeps its pitch and facing while
				// standing still or flying.
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0);
			}
		}
	}
}
