using System;
using UnityEngine;

/// <summary>
/// The finish line: each racer that crosses it takes the next free place in its game's results
/// (slot 0 is first), and once every racer has a place the results screen loads.
/// </summary>
public class FinishLineCode : MonoBehaviour
{
	public bool ducklife2;
	public bool ducklife3;
	// Two in game 3's one-to-one final.
	public int racers = 4;
	public string resultsScreen = "Results";

	void Start ()
	{
		// A new race starts with every place empty.
		Array.Clear (Results (), 0, 4);
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		// The duck is 1 and the rivals 2 to 4; each takes one place only.
		int racer = Array.IndexOf (new string[] { "Duck", "Enemy1", "Enemy2", "Enemy3" }, coll.gameObject.tag) + 1;
		int[] results = Results ();
		int place = Array.IndexOf (results, 0);
		if (racer == 0 || place < 0 || Array.IndexOf (results, racer) >= 0) {
			return;
		}
		results [place] = racer;
		if (place == racers - 1) {
			Application.LoadLevel (resultsScreen);
		}
	}

	int[] Results ()
	{
		if (ducklife2) {
			return Globals2.results;
		}
		if (ducklife3) {
			return Globals3.results;
		}
		return Globals.results;
	}
}
