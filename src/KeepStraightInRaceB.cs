/*
 * Each frame, while the linked racer is alive and not climbing, zeroes this object's z rotation
 * whenever it stands still or flies.
 */
using UnityEngine;

public class KeepStraightInRaceB : MonoBehaviour
{
	public RaceDuckCodeb dc;

	void Update ()
	{
		if (dc.dead == false && dc.mode != "climb") {
			if (dc.anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still") || dc.anim.GetBool ("flymode") == true) {
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0);
			}
		}
	}
}
