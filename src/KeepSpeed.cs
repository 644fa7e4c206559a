/*
 * Shows DuckControl's xspeed divided by 4, rounded, as "mph". For example, an xspeed of 40 reads
 * "10mph".
 */
using System;
using UnityEngine;

[Serializable]
public class KeepSpeed : MonoBehaviour
{
    public DuckControl duckcode;
    public TextMesh tm;
    

    public virtual void Start() {
    }
    

    public virtual void Update() {
	    tm.text = "" + Mathf.Round((float)(duckcode.xspeed/4)) + "mph";
    }

}
