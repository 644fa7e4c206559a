using System;
using UnityEngine;

[Serializable]
public class Globals2 : MonoBehaviour
{
    /// <summary>
    /// Game 2's static values, reset when the game launches.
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
    [NonSerialized]
    public static int colour = 1;
    [NonSerialized]
    public static int hat;
    /// <summary>
    /// The highest race won.
    /// </summary>
    [NonSerialized]
    public static int complete;
    [NonSerialized]
    public static int currentmusic;
    [NonSerialized]
    public static int currentrace;
    [NonSerialized]
    public static int enelvl;
    [NonSerialized]
    public static bool music = true;
    [NonSerialized]
    public static int[] results = new int[4];

	/// <summary>
	/// Puts game 2's fields back to their start values, leaving the other games alone.
	/// </summary>
	public static void DeleteData() {
		music = true;
		coins = 0;
		energyxp = 0;
		flyxp = 0;
		runxp = 0;
		swimxp = 0;
		climbxp = 0;
		colour = 1;
		hat = 0;
		complete = 0;
	}

}
