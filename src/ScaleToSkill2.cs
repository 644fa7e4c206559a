/*
 * Each frame sets the object's x scale to the chosen skill's XP in Globals2 divided by 1500, so
 * 1500 XP gives a scale of 1 and 3000 gives 2, while y and z stay as set.
 */
using UnityEngine;

[System.Serializable]
public class ScaleToSkill2 : MonoBehaviour
{
    public string skill  = "";

    public void  Start (){
        
    }
    
    public void  Update (){
        // Matches run, swim, fly, energy and climb; with any other skill string the scale is left
        // alone.
        if (skill == "run") {
            double scale  = Globals2.runxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "swim") {
            double scale  = Globals2.swimxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "fly") {
            double scale  = Globals2.flyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "energy") {
            double scale  = Globals2.energyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "climb") {
            double scale  = Globals2.climbxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        
    }
    
}
