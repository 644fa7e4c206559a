using System;
using UnityEngine;

[Serializable]
public class Globals : MonoBehaviour
{
    /// <summary>
    /// Static values reset when the game launches. They are persisted only through SaveData and
    /// read back through LoadData.
    /// </summary>
    [NonSerialized]
    public static double runxp;
    [NonSerialized]
    public static int coins;
    [NonSerialized]
    public static int seed = 5;
    [NonSerialized]
    public static int blueseed;
    [NonSerialized]
    public static double energyxp;
    [NonSerialized]
    public static double flyxp;
    [NonSerialized]
    public static double swimxp;
    [NonSerialized]
    public static bool[] completed = new bool[15];
    [NonSerialized]
    public static int[] results = new int[4];
    [NonSerialized]
    public static int colour = 1;
    [NonSerialized]
    public static bool music = true;
    [NonSerialized]
    public static int hat;
    [NonSerialized]
    public static int currentrace;
    [NonSerialized]
    public static int enelvl;
    [NonSerialized]
    public static int currentmusic;


    public static void SaveData() {
	    // Nothing is saved while a challenge is active, so challenge play never changes stored
	    // progress.
	    if (G.currentchallenge == 0) {
		    PlayerPrefs.SetInt("music",  (music? 1 : 0));
		    PlayerPrefs.SetInt("coins",  coins);
    		PlayerPrefs.SetInt("seed",  seed);
    		PlayerPrefs.SetInt("blueseed",  blueseed);
	    	// PlayerPrefs has only float storage, so the double XP values lose precision here.
	    	PlayerPrefs.SetFloat("energyxp",  (float)energyxp);
    		PlayerPrefs.SetFloat("flyxp",  (float)flyxp);
	    	PlayerPrefs.SetFloat("runxp",  (float)runxp);
	    	PlayerPrefs.SetFloat("swimxp", (float)swimxp);
    		PlayerPrefs.SetInt("colour",  colour);
    		PlayerPrefs.SetInt("hat",  hat);
    		string s = string.Empty;
    		// One character per race, in 't'/'f' form, 15 characters in all.
    		for (int i = 0; i < completed.Length; i++) {
	    		s = s + (completed[i] ? "t" : "f");
		    }
	    PlayerPrefs.SetString("completed", s); 
	    }
	}
	
	/// <summary>
	/// A missing key keeps the launch value, so an unsaved game loads as a new one.
	/// </summary>
	public static void LoadData() {
		music = PlayerPrefs.GetInt("music", 1) == 1;
		coins = PlayerPrefs.GetInt("coins", 0);
		seed = PlayerPrefs.GetInt("seed", 5);
		blueseed = PlayerPrefs.GetInt("blueseed", 0);
		energyxp = PlayerPrefs.GetFloat("energyxp", 0);
		flyxp = PlayerPrefs.GetFloat("flyxp", 0);
		runxp = PlayerPrefs.GetFloat("runxp", 0);
		swimxp = PlayerPrefs.GetFloat("swimxp", 0);
		colour = PlayerPrefs.GetInt("colour", 1);
		hat = PlayerPrefs.GetInt("hat", 0);
		string s = PlayerPrefs.GetString("completed", "fffffffffffffff");
		for (int i = 0; i < completed.Length; i++) {
			completed[i] = i < s.Length && s[i] == 't';
		}
	}
	
	/// <summary>
	/// These values match the field initializers. DeleteData writes them to storage, then reads
	/// them back, so the in-memory fields are wiped too.
	/// </summary>
	public static void DeleteData() {
		PlayerPrefs.SetInt("music",  1);
		PlayerPrefs.SetInt("coins",  0);
		PlayerPrefs.SetInt("seed",  5);
		PlayerPrefs.SetInt("blueseed",  0);
		PlayerPrefs.SetFloat("energyxp",  0);
		PlayerPrefs.SetFloat("flyxp",  0);
		PlayerPrefs.SetFloat("runxp", 0);
		PlayerPrefs.SetFloat("swimxp",  0);
		PlayerPrefs.SetInt("colour", 1);
		PlayerPrefs.SetInt("hat", 0);
		// This is 15 'f' characters, one for each element of completed.
		PlayerPrefs.SetString("completed", "fffffffffffffff"); 
		LoadData();
	}

}
