/*
 * On click, maps the league choice to Globals3.currentleague (amateur 1, advanced 2, professional
 * 3) and loads the RaceMenu3 scene. Any other value leaves the league unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class GoToRaceMenu : MonoBehaviour
{
    public leagues league;

    public virtual void OnMouseDown()
    {
	    if (league==leagues.amateur) {
		    Globals3.currentleague = 1;
		}
	    if (league==leagues.advanced) {
		    Globals3.currentleague = 2;
		}
	    if (league==leagues.professional) {
		    Globals3.currentleague = 3;
		}

		Application.LoadLevel("RaceMenu3");
    }

}
