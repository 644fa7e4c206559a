using UnityEngine;

/// <summary>
/// Swaps the menu for the promo (lite build) or for the challenge list.
/// </summary>
[System.Serializable]
public class MenuSwitch : MonoBehaviour
{
	public GameObject menu;
	public GameObject promo;
	public GameObject challenges;

	public virtual void MoveToPromo() {
		menu.SetActive(false);
		promo.SetActive(true);
	}

	public virtual void MoveToChallenges() {
		menu.SetActive(false);
		challenges.SetActive(true);
	}
}
