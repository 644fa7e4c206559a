/*
 * Drives a running duck that leans on physics for its motion. Update speeds the run up and scales
 * the Animator to match, jumps on a click while grounded, and nudges the duck right through its
 * Rigidbody2D when it lags behind x = -6.5. The leftward push comes from OnCollisionStay2D while
 * the duck touches an object tagged Stopper. OnCollisionEnter2D with Terrain is the only place
 * onground becomes true again. The death tumble and the end-of-run tally at x = -10.2 work as in
 * RunningDuckB, with run XP capped at 1500.
 */
using UnityEngine;

[System.Serializable]
public class RunningDuckC : MonoBehaviour
{
    private int hopping  = 0;
    public bool dead  = false;
    private double yspeed  = 0;
    private bool done  = false;
    [HideInInspector]
    public bool go  = false;
    private bool onground  = true;
    private Animator anim ;
    private bool tipped  = false;
    [HideInInspector]
    public int coins  = 0;
    public float xspeed  = 0.1f;
    public GameObject gameover ;
    public KeepRunningScoreC scoretext ;
    public TextMesh distancetext ;
    public TextMesh coinstext ;
    public TextMesh totalcoinstext ;
    public TextMesh xptext ;
    public GameObject instructions ;
    public GameObject strongduck ;
    public GameObject fastduck ;
    public GameObject flyduck ;
    public GameObject swimduck ;
    /// <summary>
    /// When set, the model is chosen from Globals3.character instead of Globals3.ducktype.
    /// </summary>
    public bool arcade  = false;

    public void  Start (){
        int ducktype  = Globals3.ducktype;
        if (arcade) {
            ducktype = Globals3.character;
        }
        
        // Keeps the one matching model and destroys the other three; anim is assigned only for
        // values 1 to 4.
        if (ducktype != 1) {
            Destroy(strongduck);
        }
        else {
            anim = (Animator) strongduck.GetComponent(typeof(Animator));
        }
        if (ducktype != 2) {
            Destroy(fastduck);
        }
        else {
            anim = (Animator) fastduck.GetComponent(typeof(Animator));
        }
        if (ducktype != 3) {
            Destroy(flyduck);
        }
        else {
            anim = (Animator) flyduck.GetComponent(typeof(Animator));
        }
        if (ducktype != 4) {
            Destroy(swimduck);
        }
        else {
            anim = (Animator) swimduck.GetComponent(typeof(Animator));
        }
    }
    
    public void  Update (){
        if (dead == false) {
            // Animation speed follows run speed: 1 at the starting 0.1 and 2.5 at the 0.4 cap.
            anim.speed = 1 + (xspeed - 0.1f) * 5;
            if (go == true) {
                // Starting from 0.1, the 0.4 cap is reached after 6000 frames.
                xspeed += 0.00005f;
                if (xspeed > 0.4f) {
                    xspeed = 0.4f;
                }
                
                if (Input.GetMouseButtonDown(0) && onground == true) {
                    float yvelocity  = 20;
                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x ,yvelocity );
                    onground = false;
                }
                
            }
            else if (Input.GetMouseButtonDown(0)) {
                go = true;
                scoretext.gameObject.active = true;
                instructions.SetActive(false);
            }
            
            // Behind x = -6.5 the body gets a small rightward speed; elsewhere horizontal speed is
            // zeroed.
            if (transform.position.x < -6.5f) {
                float xvelocity  = 1;
                GetComponent<Rigidbody2D>().velocity = new Vector2(xvelocity ,GetComponent<Rigidbody2D>().velocity.y );
            }
            else {
                float xvelocity  = 0;
                GetComponent<Rigidbody2D>().velocity = new Vector2(xvelocity ,GetComponent<Rigidbody2D>().velocity.y );
            }
            
            if (onground == true) {
                // The hop trigger is set on every grounded frame, and the duck is held level.
                anim.SetTrigger("hop");
                float angle  = 0;
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x ,transform.localEulerAngles.y ,angle );
            }
            else {
                float angle  = -GetComponent<Rigidbody2D>().velocity.y / 2;
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x ,transform.localEulerAngles.y ,angle );
            }
        }
        else {
            GetComponent<Rigidbody2D>().fixedAngle = false;
            if (tipped == false) {
                // One-time tumble on death: lift slightly, spin and damp horizontal speed.
                anim.StopPlayback();
                float ypos  = transform.position.y + 0.1f;
                transform.position = new Vector3(transform.position.x ,ypos ,transform.position.z );
                tipped = true;
                GetComponent<Rigidbody2D>().angularVelocity = 200;
                float xvelocity  = GetComponent<Rigidbody2D>().velocity.x * 0.95f;
                GetComponent<Rigidbody2D>().velocity = new Vector2(xvelocity ,GetComponent<Rigidbody2D>().velocity.y );
            }
            
        }
        
        if (transform.position.x < -10.2f && !done) {
            done = true;
            gameover.SetActive(true);
            scoretext.gameObject.SetActive(false);
            distancetext.text = "" + Mathf.Round((float) (scoretext.score));
            coinstext.text = "" + coins;
            xptext.text = "" + Mathf.Round((float) (scoretext.score / 20));
            Globals3.coins += coins;
            totalcoinstext.text = "" + Globals3.coins;
            // Run XP rises only while below 1500 and is clamped there.
            if (Globals3.runxp < 1500) {
                Globals3.runxp += Mathf.Round((float) (scoretext.score / 20));
                if (Globals3.runxp > 1500) {
                    Globals3.runxp = 1500;
                }
                
            }
            
        }
        
    }
    
    public void  OnCollisionStay2D ( Collision2D coll  ){
        if (coll.gameObject.tag == "Stopper") {
            // Runs on each physics step of contact, pushing the duck left by xspeed each time, so
            // a rising xspeed makes the Stopper push harder.
            float xpos  = transform.position.x - xspeed;
            transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
        }
        
    }
    
    public void  OnCollisionEnter2D ( Collision2D coll  ){
        // Touching Terrain is what counts as landing after a jump cleared onground.
        if (coll.gameObject.tag == "Terrain") {
            onground = true;
        }
        
    }
    
}
