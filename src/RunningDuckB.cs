/*
 * Drives the player duck in an endless-run scene. Start keeps only the duck model picked by
 * Globals3.ducktype and takes its Animator, and Update then moves the duck by hand every frame.
 * Every frame the duck is pushed left by xspeed, and hops, jumps and the BigJump animation push it
 * back right, so the run ends once the duck drifts past x = -10.2. The first click sets go, and
 * after that clicks jump while the duck is grounded. The dead flag, which nothing in this class
 * sets, switches Update to a one-time tumble, and the left edge writes distance, coins and XP to
 * the end screen and adds them to Globals3.
 */
using UnityEngine;

[System.Serializable]
public class RunningDuckB : MonoBehaviour
{
    /// <summary>
    /// Frames of forward hop still to apply; set to 24 when the duck falls behind and counted down
    /// in Update.
    /// </summary>
    private int hopping  = 0;
    public bool dead  = false;
    private double yspeed  = 0;
    /// <summary>
    /// Guards the end-of-run block so coins and XP are added to Globals3 only once.
    /// </summary>
    private bool done  = false;
    [HideInInspector]
    public bool go  = false;
    /// <summary>
    /// Cleared by a jump and set again only by the landing check in Update.
    /// </summary>
    private bool onground  = true;
    private Animator anim ;
    /// <summary>
    /// Makes the death tumble's lift and spin happen on a single frame.
    /// </summary>
    private bool tipped  = false;
    [HideInInspector]
    public int coins  = 0;
    /// <summary>
    /// Leftward drift per frame; grows by 0.00001 each frame once the run has started.
    /// </summary>
    public float xspeed  = 0.03f;
    public GameObject gameover ;
    public KeepRunningScoreB scoretext ;
    public TextMesh distancetext ;
    public TextMesh coinstext ;
    public TextMesh totalcoinstext ;
    public TextMesh xptext ;
    public GameObject instructions ;
    public GameObject strongduck ;
    public GameObject fastduck ;
    public GameObject flyduck ;
    public GameObject swimduck ;

    public void  Start (){
        // Each of the four duck models is kept only when its number matches and the rest are
        // destroyed, so anim is assigned only for values 1 to 4.
        int ducktype  = Globals3.ducktype;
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
        // Alive or dead, the duck drifts left by xspeed every frame; the pushes below must
        // outweigh this to keep it on screen.
        float shiftedx  = transform.position.x - xspeed;
        transform.position = new Vector3(shiftedx ,transform.position.y ,transform.position.z );
        if (dead == false) {
            if (go == true) {
                xspeed += 0.00001f;
                if (Input.GetMouseButtonDown(0) && onground == true) {
                    float yvelocity  = 20;
                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x ,yvelocity );
                    // The frame a jump starts also costs one extra xspeed of drift.
                    float xpos  = transform.position.x - xspeed;
                    transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
                    onground = false;
                }
                
            }
            else if (Input.GetMouseButtonDown(0)) {
                go = true;
                scoretext.gameObject.active = true;
                instructions.SetActive(false);
            }
            float xvelocity  = 0;
            // Horizontal physics speed is zeroed each frame, so only the manual position changes
            // move the duck sideways.
            GetComponent<Rigidbody2D>().velocity = new Vector2(xvelocity ,GetComponent<Rigidbody2D>().velocity.y );
            if (hopping > 0) {
                if (anim.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Base Layer.BigJump")) {
                    // Net gain per hop frame is max(xspeed, 0.06) minus the xspeed drift: at the
                    // starting 0.03 that is 0.03, or 0.72 units over the 24 frames.
                    float xpos  = transform.position.x + (xspeed >= 0.06f ? xspeed : 0.06f);
                    transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
                    hopping--;
                }
                
            }
            // While BigJump plays, the hop countdown is cleared and the duck moves forward each
            // frame instead.
            if (anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.BigJump")) {
                hopping = 0;
                float xpos  = transform.position.x + (xspeed >= 0.06f ? xspeed : 0.06f);
                transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
            }
            
            // Once the grounded duck has drifted behind x = -6.4, a 24-frame hop starts; requiring
            // hopping == 0 keeps it from restarting mid-hop.
            if (transform.position.x < -6.4f && hopping == 0 && onground == true) {
                hopping = 24;
                anim.SetTrigger("hop");
            }
            if (onground == false) {
                // In the air the push back outweighs the drift by 0.02 per frame.
                float xpos  = transform.position.x + (xspeed + 0.02f);
                transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
                // Tilt follows vertical speed: rising at 20 gives -10 degrees, and falling gives a
                // positive angle.
                float angle  = -GetComponent<Rigidbody2D>().velocity.y / 2;
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x ,transform.localEulerAngles.y ,angle );
                // Landing needs both a low position and a vertical speed that rounds to zero, so
                // passing -1.8 while still falling does not count.
                if (transform.position.y < -1.8f) {
                    if (Mathf.Round((GetComponent<Rigidbody2D>().velocity.y)) == 0.0f) {
                        onground = true;
                    }
                }
                
            }
            
        }
        else {
            GetComponent<Rigidbody2D>().fixedAngle = false;
            // Together with the shift at the top of Update, a dead duck drifts left at twice
            // xspeed.
            float xpos  = transform.position.x - xspeed;
            transform.position = new Vector3(xpos ,transform.position.y ,transform.position.z );
            if (tipped == false) {
                // One-time tumble: lift slightly, spin and damp horizontal speed.
                anim.StopPlayback();
                float ypos  = transform.position.y + 0.1f;
                transform.position = new Vector3(transform.position.x ,ypos ,transform.position.z );
                tipped = true;
                GetComponent<Rigidbody2D>().angularVelocity = 200;
                float xvelocity  = GetComponent<Rigidbody2D>().velocity.x * 0.95f;
                GetComponent<Rigidbody2D>().velocity = new Vector2(xvelocity ,GetComponent<Rigidbody2D>().velocity.y );
            }
            
        }
        
        // XP is the score divided by 20 and rounded, so a score of 400 gives 20; run XP is raised
        // only while under 1000 and is clamped to 1000.
        if (transform.position.x < -10.2f && !done) {
            done = true;
            gameover.SetActive(true);
            scoretext.gameObject.SetActive(false);
            distancetext.text = "" + Mathf.Round((float) (scoretext.score));
            coinstext.text = "" + coins;
            xptext.text = "" + Mathf.Round((float) (scoretext.score / 20));
            Globals3.coins += coins;
            totalcoinstext.text = "" + Globals3.coins;
            if (Globals3.runxp < 1000) {
                Globals3.runxp += Mathf.Round((float) (scoretext.score / 20));
                if (Globals3.runxp > 1000) {
                    Globals3.runxp = 1000;
                }
                
            }
            
        }
        
    }
    
}
