/*
 * Shows or hides one block of an XP bar based on progress within the current level of the chosen
 * skill.
 */
using System;
using UnityEngine;

[Serializable]
public class XPBlockCode : MonoBehaviour
{
    public string skill;
    public int xpblock;
    public int xp;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // An unrecognised skill leaves xp at its last value, and the cast drops any fraction.
        if (skill == "run") xp = (int)Globals.runxp; else if (skill == "swim") xp = (int)Globals.swimxp; else if (skill == "fly") xp = (int)Globals.flyxp; else if (skill == "energy") xp = (int)Globals.energyxp;
        // Progress within a level is xp mod 10, halved; at 157 XP that is 3.5, so blocks 0 to 3
        // show and each block stands for 2 XP.
        if (!((xp - Mathf.Floor(xp / 10) * 10) / 2 < xpblock)) GetComponent<Renderer>().enabled = true; else GetComponent<Renderer>().enabled = false;
    }
}
