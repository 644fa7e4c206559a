using UnityEngine;

public class KeepSwimmingScoreC : MonoBehaviour
{
	public SwimmingDuck3c duckcode;
	public TextMesh tm;
	public double score;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Grows by xspeed*3 per frame, so the total depends on frame rate.
		score += duckcode.xspeed * 3;
		// Rounded only for display; the stored score keeps its fraction.
		tm.text = string.Empty + Mathf.Round ((float)score);
	}
}
