/*
 * Zeroes this object's z rotation every frame while the linked racer is alive, is not climbing,
 * and stands still, flies or swims.
 */
using UnityEngine;

public class KeepStraightInRaceD : MonoBehaviour
{
	public RaceDuckCoded dc;

	void Update ()
	{
		if (dc.dead == false && dc.mode != "climb") {
			if (dc.anim.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.Still") || dc.anim.GetBool ("flymode") == true || dc.anim.GetBool ("swimmode") == true) {
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0);
			}
		}
	}
}
