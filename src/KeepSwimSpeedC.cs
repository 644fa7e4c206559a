using UnityEngine;

public class KeepSwimSpeedC : MonoBehaviour
{
	public SwimmingDuck3c duckcode;
	public TextMesh tm;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Speed is curved before display: xspeed 0.4 gives (4^1.5)*10 = 80mph.
		tm.text = Mathf.Round (Mathf.Pow (duckcode.xspeed * 10, 1.5f) * 10) + "mph";
	}
}
