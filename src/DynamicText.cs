using UnityEngine;

/// <summary>
/// A text that scripts change while the scene runs; it shows on this object's TextMesh.
/// </summary>
[System.Serializable]
public class DynamicText : MonoBehaviour
{
	public virtual void SetText(string text) {
		((TextMesh)GetComponent(typeof(TextMesh))).text = text;
	}
}
