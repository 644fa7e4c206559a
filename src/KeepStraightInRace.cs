/*
 * Levels this object's z rotation only while the race duck is alive and not climbing, and only
 * when its animator's base layer is in the Still state or the flymode flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepStraightInRace : MonoBehaviour
{
    public RaceDuckCode dc;

    public virtual void Update() {
	    if (!dc.dead && dc.mode != "climb") {
		    // The state hash is compared with the hash of the full path "Base Layer.Still", so a
		    // state of that name on any other layer would not match.
		    if (dc.anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Still") || dc.anim.GetBool("flymode"))
		    {
			    Vector3 angles = transform.eulerAngles;
			    angles.z = 0;
			    transform.eulerAngles = angles;
		    }
	    }
    }

}
