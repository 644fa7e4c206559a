/*
 * Adds the duck's xspeed / 10 to score every frame and displays it rounded. For example, xspeed 5
 * adds 0.5 per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepScore : MonoBehaviour
{
    public DuckControl duckcode;
    
    public double score;
    public TextMesh tm;

    
    public virtual void Start() {
    }
    

    public virtual void Update() {
        score = score + duckcode.xspeed/10;
	    tm.text = string.Empty + Mathf.Round((float)score);
    }
}
