/*
 * Sets a league race icon from the current league and the completion count in Globals3.
 */
using System;
using UnityEngine;

[Serializable]
public class TickOrPadlockCode3 : MonoBehaviour
{
    public enum racetypes
    {
        QUALIFIERS,
        FINALS
    }

    public racetypes locktype;
    public SpriteRenderer sr;
    public Sprite tick;
    public Sprite padlocksprite;
    public Sprite nothing;
    public int league;
    public int complete;
    public TickOrPadlockCode3()
    {
        league = Globals3.currentleague;
        complete = Globals3.complete;
    }

    public virtual void Start()
    {
        // The fields are read again here, so the icon uses the global values as they stand at
        // Start rather than from when the object was built.
        league = Globals3.currentleague;
        complete = Globals3.complete;
        if (locktype == racetypes.QUALIFIERS)
        {
            // Each league spans six completions, with qualifiers taking the first three and finals
            // the next three.
            ShowTickOrPadlockForLeague(1, 3, 0);
            ShowTickOrPadlockForLeague(2, 9, 6);
            ShowTickOrPadlockForLeague(3, 15, 12);
        }
        if (locktype == racetypes.FINALS)
        {
            ShowTickOrPadlockForLeague(1, 6, 3);
            ShowTickOrPadlockForLeague(2, 12, 9);
            ShowTickOrPadlockForLeague(3, 18, 15);
        }
    }

    public virtual void ShowTickOrPadlockForLeague(int inputleague, int max, int min)
    {
        // Only the call matching the current league changes the sprite; if the league is not 1 to
        // 3, the sprite stays as set in the scene.
        if (league == inputleague)
        {
            // For league 2 qualifiers (min 6, max 9), counts below 6 show the lock, 6 to 8 show
            // nothing, and 9 or more show the tick.
            if (complete >= max) sr.sprite = tick; else if (complete < min) sr.sprite = padlocksprite; else sr.sprite = nothing;
        }
    }
}
