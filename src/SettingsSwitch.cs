using UnityEngine;

/// <summary>
/// The settings button: a click shows the settings panel in place of the menu, a second click puts
/// the menu back. It is ready while the settings panel shows.
/// </summary>
[System.Serializable]
public class SettingsSwitch : MonoBehaviour
{
	public GameObject menu;
	public GameObject settings;
	public bool ready;

	public virtual void OnMouseDown() {
		ready = !ready;
		menu.SetActive(!ready);
		settings.SetActive(ready);
	}
}
