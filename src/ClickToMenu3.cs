using UnityEngine;

[System.Serializable]
public class ClickToMenu3 : MonoBehaviour
{
	//For any buttons switching between scenes. Requires a 2D or 3D collider

	public virtual void OnMouseDown () 
		{ 
			//Move to the scene
			
			if(Globals3.currentleague == 1) { Application.LoadLevel("Menu3"); }
			else if(Globals3.currentleague == 2) { Application.LoadLevel("Menu3b"); }
			else if(Globals3.currentleague == 3) { Application.LoadLevel("Menu3c"); }
		}
}
