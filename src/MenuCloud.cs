/*
 * Drifts this cloud left 0.01 units per frame and, past x = -12, moves it 24 units right (-12.005
 * becomes 11.995) at a random whole height from 0 to 3.
 */
using UnityEngine;

public class MenuCloud : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		transform.position = new Vector3 (transform.position.x - .01f, transform.position.y, transform.position.z);
		if (transform.position.x < -12) {
			transform.position = new Vector3 (transform.position.x + 24, transform.position.y, transform.position.z);
			transform.position = new Vector3 (transform.position.x, UnityEngine.Random.Range (0, 4), transform.position.z);
		}
	}
}
