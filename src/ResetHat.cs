/*
 * Clicking this object's collider sets Globals.hat back to 0.
 */
using UnityEngine;

[System.Serializable]
public class ResetHat : MonoBehaviour
{
    public void OnMouseDown ()
    {
	Globals.hat = 0;
    }
}
