/*
 * Saves the game through Globals.SaveData when the scene starts, but only when G.currentchallenge
 * is 0.
 */
using UnityEngine;

[System.Serializable]
public class SaveData : MonoBehaviour
{

    // Use this for initialization
    public void  Start (){
        if (G.currentchallenge == 0) {
            Globals.SaveData();
        }
        
    }
    
}
