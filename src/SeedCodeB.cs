/*
 * Moves a draggable seed like SeedCode, but feeds a MenuDuckCodeB and keeps its motion state out
 * of the Inspector. While onscreen, FixedUpdate steps the position by a hand-kept velocity.
 * Dragging steers it toward the cursor; otherwise gravity, a floor at y = -4 and walls at x =
 * ±6.88 apply. OnMouseDown starts a drag and releasing the button ends it. On touching a
 * Duck-tagged object, duckcode's own object is turned, the seed hides, and duckcode animates,
 * gains XP and has wheretomove reset.
 */
using UnityEngine;

[System.Serializable]
public class SeedCodeB : MonoBehaviour
{
    /// <summary>
    /// Blue seeds give 10 XP and the blueseed animation instead of 2 XP and seed.
    /// </summary>
    public bool blue  = false;
    /// <summary>
    /// Per-step velocity in world units, added straight to the position each FixedUpdate.
    /// </summary>
    private double xspeed  = 0;
    private double yspeed  = 0;
    [HideInInspector]
    public bool drag  = false;
    private Vector3 mousepos ;
    [HideInInspector]
    public bool onscreen  = false;
    public MenuDuckCodeB duckcode ;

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
                // ScreenToWorldPoint uses z as the distance from the camera, placing the target 1
                // unit in front of it.
                mousepos.z = 1;
                mousepos = Camera.main.ScreenToWorldPoint(mousepos);
                // Each step moves half the remaining gap to the cursor: 1 unit away gives 0.5,
                // then 0.25.
                xspeed = (mousepos.x - transform.position.x) / 2;
                yspeed = (mousepos.y - transform.position.y) / 2;
            }
            else {
                // Falling gains 0.02 per step; on the floor vertical speed is zeroed and
                // horizontal speed shrinks by 8% each step.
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
                // The left wall always sends the seed right at half speed: -0.4 becomes 0.2.
                xspeed = xspeed >= 0 ? xspeed / 2 : -xspeed / 2;
            }
            
            if (transform.position.x > 6.88f) {
                double xpos  = 6.88f;
                transform.position = new Vector3((float) xpos ,transform.position.y ,transform.position.z );
                // The right wall always sends the seed left at half speed: 0.4 becomes -0.2.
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
            // The scale set here is duckcode's object, not the touched one: 1 when the seed is to
            // its right and -1 otherwise.
            if (transform.position.x > other.transform.position.x) {
                double xscale  = 1;
                duckcode.gameObject.transform.localScale = new Vector3((float) xscale ,duckcode.gameObject.transform.localScale.y ,duckcode.gameObject.transform.localScale.z );
            }
            else {
                double xscale  = -1;
                duckcode.gameObject.transform.localScale = new Vector3((float) xscale ,duckcode.gameObject.transform.localScale.y ,duckcode.gameObject.transform.localScale.z );
            }
            
            // Clearing onscreen halts FixedUpdate's motion and lets a dispenser spawn the seed
            // again.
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
