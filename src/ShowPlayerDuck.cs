/*
 * Destroys every duck model at start except the one matching Globals3.ducktype (1 strong, 2 fast,
 * 3 fly, 4 swim); any other value leaves none.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowPlayerDuck : MonoBehaviour{
public GameObject strongduck;
public GameObject fastduck;
public GameObject flyduck;
public GameObject swimduck;

public virtual void Start(){
 	int ducktype = Globals3.ducktype;
 	
 	if (ducktype != 1)
		Destroy(strongduck);
	if (ducktype != 2)
		Destroy(fastduck);
	if (ducktype != 3)
		Destroy(flyduck);
	if (ducktype != 4)
		Destroy(swimduck);
}
} // END ShowPlayerDuck
