/*
 * Shows the running duck's xspeed × 100, rounded, as "mph". For example, 0.123 displays as
 * "12mph".
 */
using System;
using UnityEngine;

[Serializable]
public class KeepRunSpeed : MonoBehaviour
{
    public RunningDuck duckcode;
    public TextMesh tm;
    

    public virtual void Start()
    {
    }
    

    public virtual void Update()
    {
	    tm.text =  "" + Mathf.Round(duckcode.xspeed*100) + "mph";
    }

}
