/*
 * Shows this XP block only while the last digit of the chosen skill's XP, halved, reaches xpblock,
 * reading the XP from Globals2 or, when dl3 is set, from Globals3.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class XPBlockCode2 : MonoBehaviour
{
    public string skill;
    public int xpblock;
    public int xp;
    public bool dl3;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // An unrecognised skill leaves xp at its previous value.
        if (skill == "run") xp = (int) Globals2.runxp;
        else if (skill == "swim") xp = (int) Globals2.swimxp;
        else if (skill == "fly") xp = (int) Globals2.flyxp;
        else if (skill == "energy") xp = (int) Globals2.energyxp;
        else if (skill == "climb") xp = (int) Globals2.climbxp;
        if (dl3)
        {
            if (skill == "run") xp = (int) Globals3.runxp;
            else if (skill == "swim") xp = (int) Globals3.swimxp;
            else if (skill == "fly") xp = (int) Globals3.flyxp;
            else if (skill == "energy") xp = (int) Globals3.energyxp;
            else if (skill == "climb") xp = (int) Globals3.climbxp;
        }
        // Example: xp 37 gives 7 / 2 = 3.5, so blocks with xpblock 0 to 3 are shown.
        if (!((xp - Mathf.Floor(xp / 10) * 10) / 2 < xpblock)) GetComponent<Renderer>().enabled = true;
        else GetComponent<Renderer>().enabled = false;
    }
}
