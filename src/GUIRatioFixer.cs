/*
 * Corrects a 16:9 layout for the actual screen shape by stretching this object's x scale and
 * pulling in its x position by the same factor.
 */
using System;
using UnityEngine;


[Serializable]
public class GUIRatioFixer : MonoBehaviour
{
    public float m_NativeRatio = 16f/9f;

    public double currentRatio;

    public virtual void Main()
    {
	    // Adding 0f forces float division; plain int division would drop the fraction.
	    currentRatio = (Screen.width + 0f)/Screen.height;
	    Vector3 scale = transform.localScale;
	    // For example, on a 4:3 screen the factor is 1.778 / 1.333 ≈ 1.33, so the x scale grows by
	    // 1.33 and the x position is divided by 1.33.
	    scale.x = (float)(transform.localScale.x * (m_NativeRatio/currentRatio));
	    transform.localScale = scale;
	    Vector3 pos = transform.position;
	    pos.x = (float)(transform.position.x / (m_NativeRatio/currentRatio));
	    transform.position = pos;
    }

}
