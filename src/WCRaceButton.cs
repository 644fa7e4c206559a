/*
 * Starts a race when clicked, but only after races 1 to 12 are all completed.
 */
using System;
using UnityEngine;

[Serializable]
public class WCRaceButton : MonoBehaviour
{
    public int raceNumber;
    public string levelToLoad;
    public int enemyLevel;
    public virtual void OnMouseDown()
    {
        if (AllRacesCompleted())
        {
            // The race number and enemy level go into globals first so the loaded scene can read
            // them.
            Globals.currentrace = raceNumber;
            Globals.enelvl = enemyLevel;
            UnityEngine.Application.LoadLevel(levelToLoad);
        }
    }

    public virtual bool AllRacesCompleted()
    {
        bool allraceswon = true;
        // Index 0 is never checked; only races 1 to 12 count.
        for (int i = 1; i < 13; i++) if (!Globals.completed[i]) allraceswon = false;
        return allraceswon;
    }
}
