/*
 * Sets a race icon's sprite from Globals.completed: a tick for a completed race, or a lock over
 * the final race until races 1 to 12 are all won.
 */
using System;
using UnityEngine;

[Serializable]
public class TickOrPadlockCode : MonoBehaviour
{
    public int requiredrace;
    public bool padlock;
    public SpriteRenderer sr;
    public Sprite tick;
    public Sprite padlocksprite;
    public Sprite nothing;
    public virtual void Start()
    {
        if (padlock)
        {
            if (AllRacesCompleted()) sr.sprite = nothing; else sr.sprite = padlocksprite;
            // A completed race 13 shows a tick, whatever the lock check above chose.
            if (Globals.completed[13]) sr.sprite = tick;
        }
        else
        {
            if (Globals.completed[requiredrace]) sr.sprite = tick; else sr.sprite = nothing;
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
