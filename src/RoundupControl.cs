/*
 * Runs a two-page screen. Each click moves story from 1 to 2, and a click on page 2 loads
 * "RetroMenu" when G.lite is set or "Menu" otherwise. Update re-applies page visibility every
 * frame from the story value.
 */
using UnityEngine;

[System.Serializable]
public class RoundupControl : MonoBehaviour {

	public int story;
	
	public GameObject s1;
	public GameObject s2;
	public	GameObject back;
	
	public RoundupControl ()
	{
		story = 1;
	}
	
	public void  Start (){}
	
	/// <summary>
	/// Page 1 shows s1 and hides back; any other value hides s1 and shows back. s2 appears only
	/// when story is exactly 2.
	/// </summary>
	public void  Update (){
		if(story == 1){
			back.SetActive(false);
			s1.SetActive(true);
		}
		else{
			back.SetActive(true);
			s1.SetActive(false);
		}
		
		if(story == 2){
			s2.SetActive(true);
		}
		else{
			s2.SetActive(false);
		}
	}
	
	/// <summary>
	/// Unity calls OnMouseDown only when this object has a collider that is clicked.
	/// </summary>
	public void  OnMouseDown (){
		if(story<2){
			story = story + 1;
		}
		else{
			if(G.lite){
				Application.LoadLevel("RetroMenu");
			}
			else{
				Application.LoadLevel("Menu");
			}
		}
	}
}
