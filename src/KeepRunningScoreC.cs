/*
 * Adds 3 times RunningDuckC's xspeed to score each frame and displays the rounded sum. For
 * example, xspeed 1 adds 3 per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepRunningScoreC : MonoBehaviour
{
    public RunningDuckC duckcode;
    
    public double score;
    public TextMesh tm;
    
    
    public virtual void Start()
    {
    }
    

    public virtual void Update()
    {
        score = score + duckcode.xspeed*3;
	    tm.text = string.Empty + Mathf.Round((float)score);
    }

}
