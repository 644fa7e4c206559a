/*
 * Copies cam's x position to this object every frame, leaving y and z where they are.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIFollowCam : MonoBehaviour {

    public Transform cam;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
	    Vector3 pos = transform.position;
	    pos.x = cam.position.x;
	    transform.position = pos;
    }
	    
}
