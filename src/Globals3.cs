using System;
using UnityEngine;

[Serializable]
public class Globals3 : MonoBehaviour
{
    /// <summary>
    /// Game 3's static values, reset when the game launches.
    /// </summary>
    [NonSerialized]
    public static double runxp;
    [NonSerialized]
    public static double flyxp;
    [NonSerialized]
    public static double swimxp;
    [NonSerialized]
    public static double climbxp;
    [NonSerialized]
    public static double energyxp;
    [NonSerialized]
    public static int coins;
    /// <summary>
    /// The highest race won.
    /// </summary>
    [NonSerialized]
    public static int complete;
    [NonSerialized]
    public static musictypes currentmusic;
    [NonSerialized]
    public static int currentrace;
    [NonSerialized]
    public static int enelvl;
    [NonSerialized]
    public static bool music = true;
    [NonSerialized]
    public static int[] results = new int[4];
    /// <summary>
    /// 1 amateur, 2 advanced, 3 professional.
    /// </summary>
    [NonSerialized]
    public static int currentleague;
    /// <summary>
    /// The player's breed, 1 to 4: strong, fast, fly, swim.
    /// </summary>
    [NonSerialized]
    public static int ducktype = 1;
    /// <summary>
    /// The arcade character, 1 to 4, in the same order as ducktype.
    /// </summary>
    [NonSerialized]
    public static int character;

	/// <summary>
	/// Puts game 3's fields back to their start values, leaving the other games alone.
	/// </summary>
	public static void DeleteData() {
		music = true;
		coins = 0;
		energyxp = 0;
		flyxp = 0;
		runxp = 0;
		swimxp = 0;
		climbxp = 0;
		complete = 0;
	}

}
