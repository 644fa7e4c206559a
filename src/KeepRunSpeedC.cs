/*
 * Displays RunningDuckC's xspeed times 100, rounded, followed by "mph". For example, 0.456 shows
 * "46mph".
 */
using System;
using UnityEngine;

[Serializable]
public class KeepRunSpeedC : MonoBehaviour
{
    public RunningDuckC duckcode;
    public TextMesh tm;
    

    public virtual void Start()
    {
    }
    

    public virtual void Update()
    {
	    tm.text =  "" + Mathf.Round(duckcode.xspeed*100) + "mph";
    }

}
