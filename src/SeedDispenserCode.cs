/*
 * Sells a seed on click: when the linked seed is not already out and the player can afford price,
 * the coins are deducted and the seed is activated at the dispenser's position with drag cleared.
 * dl3 chooses whether Globals3 or Globals2 coins pay. With a price of 5 and 12 coins the balance
 * drops to 7; with 4 coins nothing happens.
 */
using UnityEngine;

[System.Serializable]
public class SeedDispenserCode : MonoBehaviour
{
    public bool purple  = false;
    public SeedCode seedcode ;
    public int price  = 0;
    public bool dl3  = false;

    public void  OnMouseDown (){
        if (dl3 == true) {
            // Requiring onscreen to be false keeps a second purchase from moving a seed that is
            // already out.
            if (seedcode.onscreen == false && Globals3.coins >= price) {
                Globals3.coins -= price;
                seedcode.onscreen = true;
                seedcode.drag = false;
                seedcode.gameObject.active = true;
                seedcode.gameObject.transform.position = transform.position;
            }
            
        }
        else if (seedcode.onscreen == false && Globals2.coins >= price) {
            Globals2.coins -= price;
            seedcode.onscreen = true;
            seedcode.drag = false;
            seedcode.gameObject.active = true;
            seedcode.gameObject.transform.position = transform.position;
        }
        
    }
    
}
