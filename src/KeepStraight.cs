/*
 * Resets this object's z rotation to 0 every frame, keeping x and y rotation.
 */
using System;
using UnityEngine;


[Serializable]
public class KeepStraight : MonoBehaviour
{
    public virtual void Update() {
	    Vector3 angles = transform.eulerAngles;
	    angles.z = 0;
	    transform.eulerAngles = angles;
    }

}
