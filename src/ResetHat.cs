using UnityEngine;

[System.Serializable]
public class ResetHat : MonoBehaviour
{
    public ResetHat ()
    {
    }

    public void OnMouseDown ()
    {
	Globals.hat = 0;
    }
}
