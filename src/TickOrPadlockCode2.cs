/*
 * Sets a race icon from Globals2.complete, a count of completed races.
 */
using System;
using UnityEngine;

[Serializable]
public class TickOrPadlockCode2 : MonoBehaviour
{
    public int requiredrace;
    public SpriteRenderer sr;
    public Sprite tick;
    public Sprite padlocksprite;
    public Sprite nothing;
    public int extra;
    public virtual void Start()
    {
        // With requiredrace 3 and extra 1, a count of 2 shows the lock, 3 or 4 shows nothing, and
        // 5 or more shows the tick.
        if (Globals2.complete < requiredrace) sr.sprite = padlocksprite; else if (Globals2.complete > requiredrace + extra) sr.sprite = tick; else sr.sprite = nothing;
    }
}
