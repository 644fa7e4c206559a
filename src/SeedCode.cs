/*
 * Moves a draggable seed by hand in FixedUpdate while onscreen is true. A dragged seed chases the
 * mouse; a loose one falls under a simple gravity, settles on a floor at y = -4 and bounces off
 * walls at x = ±6.88. OnMouseDown starts a drag, and releasing the button ends it.
 * SeedDispenserCode sets onscreen and places the seed when it is bought. When the seed touches an
 * object tagged Duck, that object is turned toward it, the seed is hidden, and duckcode plays a
 * seed animation, gains XP and has wheretomove reset.
 */
using UnityEngine;

[System.Serializable]
public class SeedCode : MonoBehaviour
{
    /// <summary>
    /// Blue seeds give 10 XP and the blueseed animation instead of 2 XP and seed.
    /// </summary>
    public bool blue  = false;
    /// <summary>
    /// Per-step velocity in world units, added straight to the position.
    /// </summary>
    public double xspeed  = 0;
    public double yspeed  = 0;
    public bool drag  = false;
    public Vector3 mousepos ;
    public bool onscreen  = false;
    public MenuDuckCode duckcode ;

    // Use this for initialization
    public void  Start (){
        
    }
    
    public void  FixedUpdate (){
        if (onscreen) {
            if (!Input.GetMouseButton(0)) {
                drag = false;
            }
            
            double nextx  = transform.position.x + xspeed;
            transform.position = new Vector3((float) nextx ,transform.position.y ,transform.position.z );
            double nexty  = transform.position.y + yspeed;
            transform.position = new Vector3(transform.position.x ,(float) nexty ,transform.position.z );
            if (drag == true) {
                mousepos = Input.mousePosition;
                // ScreenToWorldPoint treats z as the distance in front of the camera, so the
                // cursor point is taken 1 unit out.
                mousepos.z = 1;
                mousepos = Camera.main.ScreenToWorldPoint(mousepos);
                // Velocity is half the gap to the cursor, so each step closes half the remaining
                // distance: a gap of 2 units gives a step of 1, then 0.5.
                xspeed = (mousepos.x - transform.position.x) / 2;
                yspeed = (mousepos.y - transform.position.y) / 2;
            }
            else {
                // Gravity of 0.02 per step; on the floor vertical speed is zeroed and horizontal
                // speed loses 8% per step.
                yspeed -= 0.02f;
                if (transform.position.y < -4) {
                    double ypos  = -4;
                    transform.position = new Vector3(transform.position.x ,(float) ypos ,transform.position.z );
                    xspeed *= 0.92f;
                    yspeed = 0;
                }
                
            }
            
            if (transform.position.x < -6.88f) {
                double xpos  = -6.88f;
                transform.position = new Vector3((float) xpos ,transform.position.y ,transform.position.z );
                // At a wall the seed is clamped and sent back inward at half its speed: hitting
                // the right wall at 0.3 leaves it at -0.15.
                xspeed = xspeed >= 0 ? xspeed / 2 : -xspeed / 2;
            }
            
            if (transform.position.x > 6.88f) {
                double xpos  = 6.88f;
                transform.position = new Vector3((float) xpos ,transform.position.y ,transform.position.z );
                xspeed = xspeed >= 0 ? -xspeed / 2 : xspeed / 2;
            }
            
        }
        
    }
    
    public void  OnMouseDown (){
        drag = true;
    }
    
    public void  OnTriggerEnter2D ( Collider2D coll  ){
        GameObject other  = coll.gameObject;
        if (other.tag == "Duck") {
            // Sets the duck's x scale to 1 when the seed is to its right and -1 otherwise.
            if (transform.position.x > other.transform.position.x) {
                double xscale  = 1;
                other.transform.localScale = new Vector3((float) xscale ,other.transform.localScale.y ,other.transform.localScale.z );
            }
            else {
                double xscale  = -1;
                other.transform.localScale = new Vector3((float) xscale ,other.transform.localScale.y ,other.transform.localScale.z );
            }
            
            // Clearing onscreen stops FixedUpdate from moving the seed and lets a dispenser hand
            // it out again.
            onscreen = false;
            xspeed = 0;
            yspeed = 0;
            gameObject.SetActive(false);
            if (blue == false) {
                duckcode.anim.SetTrigger("seed");
                duckcode.getXP(2);
            }
            else {
                duckcode.anim.SetTrigger("blueseed");
                duckcode.getXP(10);
            }
            
            duckcode.wheretomove = 0;
        }
        
    }
    
}
