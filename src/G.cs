/*
 * Holds game-wide static settings and challenge progress. Only challengescomplete is written to
 * and read from PlayerPrefs here. It is stored as a string with one 't' or 'f' per slot, produced
 * by ConvertBoolToString and parsed back by ConvertStringToBool.
 */
using System;
using UnityEngine;


[Serializable]
public partial class G : MonoBehaviour
{
    [NonSerialized]
    public static bool lite = true;
    [NonSerialized]
    public static bool desktop;
    [NonSerialized]
    public static Languages language = Languages.English;
    /// <summary>
    /// Its length of 20 also sets the size of the array that ConvertStringToBool returns on every
    /// load.
    /// </summary>
    [NonSerialized]
    public static bool[] challengescomplete = new bool[20];
    [NonSerialized]
    public static int challengetarget = 2000;
    [NonSerialized]
    public static int currentchallenge;
    [NonSerialized]
    public static bool showpromo;
    /// <summary>
    /// This stays null until other code assigns it.
    /// </summary>
    [NonSerialized]
    public static string[] combolevels;
    [NonSerialized]
    public static int[] combotarget;
    [NonSerialized]
    public static int combodone;
    [NonSerialized]
    public static bool iscombo;
    
    

    public static void SaveData() {
		PlayerPrefs.SetString("challengescomplete", ConvertBoolToString(challengescomplete));
	}
	
	public static void LoadData() {		
		challengescomplete = ConvertStringToBool(PlayerPrefs.GetString("challengescomplete"));
	}
	
	/// <summary>
	/// Writes one character per entry in order. For example, {true, false, true} becomes "tft".
	/// </summary>
	public static string ConvertBoolToString(bool[] input) {
		string s = string.Empty;
		for (int i = 0; i < input.Length; i++) {
			s = s + (input[i] ? "t" : "f");
		}
		return s;
	}

	/// <summary>
	/// The inverse of ConvertBoolToString: 't' is true, anything else false. One slot per
	/// challenge, so a missing key gives all 20 slots false.
	/// </summary>
	public static bool[] ConvertStringToBool(string input) {
		// The output is sized from the current array, not from the input. A longer stored string
		// is cut off, and a shorter one leaves the trailing slots false.
		bool[] output = new bool[challengescomplete.Length];
		for (int i = 0; i < input.Length && i < output.Length; i++) {
			output[i] = input[i] == 't';
		}
		return output;
	}

}
