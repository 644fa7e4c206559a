/*
 * On click, stores the league choice as 1, 2 or 3 in Globals3.currentleague and then loads
 * TrainingMenu3. Any other league value keeps the previous number.
 */
using System;
using UnityEngine;

[Serializable]
public class GoToTrainingMenu : MonoBehaviour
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
	    Application.LoadLevel("TrainingMenu3");
    }

}
