/*
 * Each frame writes the running skill level to a DynamicText: a localized label, then "Level" or,
 * with shorthand, "Lvl", then Globals.runxp divided by 10 and floored, so 157 XP shows 15.
 */
using UnityEngine;

[System.Serializable]
public class RunningText : MonoBehaviour
{
    public DynamicText tm ;
    public bool shorthand  = false;

    public void  Update (){
        string running  = MultiTranslate("Running" ,"Courir");
        tm.SetText(running + ": " + (!shorthand ? "Level " : "Lvl ") + Mathf.Floor((float) (Globals.runxp / 10)));
    }
    
    public string MultiTranslate ( string english  ,  string french  ){
        // The French text is returned only for Languages.French; every other language gets the
        // English one.
        if (G.language != Languages.English) {
            if (G.language != Languages.French) {
                return english;
            }
            else {
                return french;
            }
            
        }
        else {
            return english;
        }
        
    }
    
}
