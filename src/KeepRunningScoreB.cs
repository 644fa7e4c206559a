/*
 * Adds 20 times RunningDuckB's xspeed to score on each frame and displays it rounded. For example,
 * xspeed 0.05 adds 1 per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepRunningScoreB : MonoBehaviour
{
    public RunningDuckB duckcode;
    
    public double score;
    public TextMesh tm;
    
    
    public virtual void Start()
    {
    }
    

    public virtual void Update()
    {
        score = score + duckcode.xspeed*20;
	    tm.text = string.Empty + Mathf.Round((float)score);
    }

}
