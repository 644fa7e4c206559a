/*
 * When an object tagged Duck collides with this one, sets Globals.colour to 7 and loads the Menu
 * scene.
 */
using UnityEngine;

public class LavaCode : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}

	void OnCollisionEnter2D (Collision2D coll)
	{
		GameObject o = coll.gameObject;
		if (o.tag == "Duck") {
			Globals.colour = 7;
			Application.LoadLevel ("Menu");
		}
	}
}
