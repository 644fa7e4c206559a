using UnityEngine;

[System.Serializable]
public class ClickToFinal : MonoBehaviour
{
	//For any buttons switching between scenes. Requires a 2D or 3D collider
	//Set the SceneName to the scene you want to go to
	
	public string sceneName;

	public virtual void OnMouseDown () 
		{ 
			//Move to the scene
			
			Application.LoadLevel(sceneName);
			// Runs after the scene load is requested, so the new scene sees currentrace as 19 when
			// it starts.
			Globals3.currentrace = 19;
		}
}
