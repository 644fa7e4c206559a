using System;
using UnityEngine;

[Serializable]
public class ShowCharacterDuck : MonoBehaviour{
public GameObject strongduck;
public GameObject fastduck;
public GameObject flyduck;
public GameObject swimduck;

public virtual void Start(){
 	// Every duck except the chosen one is destroyed; a value outside 1 to 4 removes all four.
 	int item = Globals3.character;
 	
 	if (item != 1)
		Destroy(strongduck);
	if (item != 2)
		Destroy(fastduck);
	if (item != 3)
		Destroy(flyduck);
	if (item != 4)
		Destroy(swimduck);
}
} // END ShowCharacterDuck
