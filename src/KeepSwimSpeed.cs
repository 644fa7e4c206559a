using UnityEngine;

public class KeepSwimSpeed : MonoBehaviour
{
	public SwimmingDuck duckcode;
	public TextMesh tm;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Shows xspeed scaled by 100 and rounded, e.g. 0.123 shows as "12mph".
		tm.text = Mathf.Round (duckcode.xspeed * 100) + "mph";
	}
}
