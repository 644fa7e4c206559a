using UnityEngine;

/// <summary>
/// An arcade character button: a click picks its character, 1 to 4, and loads the scene that
/// ArcadeButton gave it.
/// </summary>
[System.Serializable]
public class LockCharacter : MonoBehaviour
{
	public int character;
	[HideInInspector]
	public string targetScene;

	public virtual void OnMouseDown() {
		Globals3.character = character;
		Application.LoadLevel(targetScene);
	}
}
