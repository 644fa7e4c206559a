/*
 * Keeps only the duck model for Globals3.character at start (1 strong, 2 fast, 3 fly, 4 swim) and
 * destroys the other three; any other value destroys all four.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowCharacterDuck : MonoBehaviour{
public GameObject strongduck;
public GameObject fastduck;
public GameObject flyduck;
public GameObject swimduck;

public virtual void Start(){
 	int character = Globals3.character;
 	
 	if (character != 1)
		Destroy(strongduck);
	if (character != 2)
		Destroy(fastduck);
	if (character != 3)
		Destroy(flyduck);
	if (character != 4)
		Destroy(swimduck);
}
} // END ShowCharacterDuck
