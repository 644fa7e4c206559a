using UnityEngine;

[System.Serializable]
public class ResetColour : MonoBehaviour
{//Summary=Click this to reset the duck's colour

    public void OnMouseDown ()
    {
	Globals.colour = 1;
    }
}
