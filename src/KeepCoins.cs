/*
 * Shows the duck's coin count each frame and hides its renderer when no challenge is active. Start
 * must fetch the TextMesh on this object before Update runs.
 */
using System;
using UnityEngine;

[Serializable]
public class KeepCoins : MonoBehaviour
{
    public DuckControl duckcode;
    TextMesh tm;
    
    public virtual void Start() {
	    tm = GetComponent(typeof(TextMesh)) as TextMesh;
    }
    
    public virtual void Update() {
	    tm.text = "" + duckcode.coins;
	    // The text still updates while hidden, and the renderer is disabled again each frame.
	    if (G.currentchallenge==0) {
		    GetComponent<Renderer>().enabled = false;
		}
    }
}
