using System;
using UnityEngine;

[Serializable]
public class ShowPlayerDuck : MonoBehaviour{
public GameObject strongduck;
public GameObject fastduck;
public GameObject flyduck;
public GameObject swimduck;

public virtual void Start(){
 	// Shows only the duck matching the player's ducktype; other values leave no duck at all.
 	int item = Globals3.ducktype;
 	
 	if (item != 1)
		Destroy(strongduck);
	if (item != 2)
		Destroy(fastduck);
	if (item != 3)
		Destroy(flyduck);
	if (item != 4)
		Destroy(swimduck);
}
} // END ShowPlayerDuck
