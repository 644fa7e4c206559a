using UnityEngine;

[System.Serializable]
public class ClickToScene : MonoBehaviour
{
	//For any buttons switching between scenes. Requires a 2D or 3D collider
	//Set the SceneName to the scene you want to go to
	
	public string sceneName;
	
	/// <summary>
	/// Needs a collider on the same object for OnMouseDown to fire.
	/// </summary>
	public virtual void OnMouseDown () 
		{ 
			//Move to the scene
			
			Application.LoadLevel(sceneName);
		}

}
