/*
 * Each frame sets the object's x scale to the chosen skill's XP in Globals divided by 1500, so
 * 1500 XP gives a scale of 1, while y and z stay as set.
 */
using UnityEngine;

[System.Serializable]
public class ScaleToSkill : MonoBehaviour
{
    public string skill  = "";

    public void  Start (){
        
    }
    
    public void  Update (){
        // Only run, swim, fly and energy are matched; any other skill string leaves the scale
        // untouched.
        if (skill == "run") {
            double scale  = Globals.runxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "swim") {
            double scale  = Globals.swimxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "fly") {
            double scale  = Globals.flyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "energy") {
            double scale  = Globals.energyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        
    }
    
}
