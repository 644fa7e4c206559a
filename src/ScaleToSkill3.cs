/*
 * Each frame sets the object's x scale to the chosen skill's XP in Globals3 divided by 1500, so
 * 1500 XP gives a scale of 1, while y and z stay as set.
 */
using UnityEngine;

[System.Serializable]
public class ScaleToSkill3 : MonoBehaviour
{
    public string skill  = "";

    public void  Start (){
        
    }
    
    public void  Update (){
        if (skill == "run") {
            // Run XP in Globals3 takes rounded float additions from the running ducks, so this
            // division is fractional: 750 run XP gives a scale of 0.5.
            double scale  = Globals3.runxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "swim") {
            double scale  = Globals3.swimxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "fly") {
            double scale  = Globals3.flyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "energy") {
            double scale  = Globals3.energyxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        else if (skill == "climb") {
            double scale  = Globals3.climbxp / 1500;
            transform.localScale = new Vector3((float) scale ,transform.localScale.y ,transform.localScale.z );
        }
        
    }
    
}
