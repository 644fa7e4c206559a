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
	/// Writes game 2's start values under keys of its own, leaving the other games' keys alone.
	/// </summary>
	public static void DeleteData() {
		PlayerPrefs.SetInt("music2", 1);
		PlayerPrefs.SetInt("coins2", 0);
		PlayerPrefs.SetFloat("energyxp2", 0);
		PlayerPrefs.SetFloat("flyxp2", 0);
		PlayerPrefs.SetFloat("runxp2", 0);
		PlayerPrefs.SetFloat("swimxp2", 0);
		PlayerPrefs.SetFloat("climbxp2", 0);
		PlayerPrefs.SetInt("colour2", 1);
		PlayerPrefs.SetInt("hat2", 0);
		PlayerPrefs.SetInt("complete2", 0);
	}

}
