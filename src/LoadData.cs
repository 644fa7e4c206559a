using UnityEngine;

/// <summary>
/// The counterpart of SaveData. It belongs in the scene the pack opens with, so it runs once a
/// launch.
/// </summary>
[System.Serializable]
public class LoadData : MonoBehaviour
{

    public void  Start (){
        Globals.LoadData();
        G.LoadData();
    }
    
}
