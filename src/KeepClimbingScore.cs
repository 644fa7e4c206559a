/*
 * Adds the climbing duck's yspeed × 10 to a running total every frame and shows it rounded.
 * Because it updates per frame, the result depends on frame rate, and a negative yspeed lowers the
 * score.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepClimbingScore : MonoBehaviour
{
    public ClimbingDuck duckcode;
    
    public double score;
    public TextMesh tm;

    
    public virtual void Start() {
    }
    

    public virtual void Update() {
	    score = score + duckcode.yspeed*10;
	    tm.text = string.Empty + Mathf.Round((float)score);
    }
}
