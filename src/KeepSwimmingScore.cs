using UnityEngine;

public class KeepSwimmingScore : MonoBehaviour
{
	public SwimmingDuck duckcode;
	public TextMesh tm;
	public double score;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Score grows by xspeed*10 every frame, so it depends on frame rate as well as speed.
		score += duckcode.xspeed * 10;
		// Rounded only for display; the stored score keeps its fraction.
		tm.text = string.Empty + Mathf.Round ((float)score);
	}
}
