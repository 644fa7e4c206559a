/*
 * Runs a swimming minigame: the duck is pushed left by obstacles, steered sideways by arrow keys
 * or drags, and leaps or dives from the surface before bobbing back. Update idles until the first
 * click, then moves the duck each frame, and once dead is set it tallies the run a single time.
 * The tally adds coins and XP to one of three global stores chosen by the ducklife2 and ducklife3
 * flags. Obstacle collisions and TouchMoveCode feed into the same Rigidbody2D velocity that Update
 * reads.
 */
using System;
using UnityEngine;

[Serializable]
public class SwimmingDuck : MonoBehaviour
{
    /// <summary>
    /// Leftward push that obstacles apply on contact; it grows every active frame.
    /// </summary>
    public float xspeed;
    public bool go;
    public bool dead;
    public int coins;
    public GameObject instructions;
    /// <summary>
    /// Rotation and height that the duck eases toward while in states 1 or 3.
    /// </summary>
    public int targrot;
    public float targy;
    /// <summary>
    /// Vertical state: 0 is resting at the surface, 1 is a leap, 2 is bobbing back to the surface,
    /// and 3 is a dive.
    /// </summary>
    public int where;
    public GameObject gameover;
    public KeepSwimmingScore scoretext;
    public TextMesh distancetext;
    public TextMesh coinstext;
    public TextMesh totalcoinstext;
    public TextMesh xptext;
    public bool done;
    public bool ducklife2;
    public bool ducklife3;
    public Vector3 prevmousepos;
    public Vector3 mousepos;
    public Vector3 startmousepos;
    public SwimmingDuck()
    {
        xspeed = 0.1f;
        targrot = 10;
        targy = 0.6f;
        where = 2;
    }

    public virtual void Update()
    {
        if (!dead)
        {
            if (go)
            {
                ShowScore();
                // At 5e-05 per frame, xspeed goes from 0.1 to 0.15 after 1000 frames.
                xspeed += 5e-05f;
                Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
                // The x velocity is damped and then added to the position by hand, so it acts as a
                // per-frame step rather than a physics speed.
                velocity.x = velocity.x * 0.85f;
                GetComponent<Rigidbody2D>().velocity = velocity;
                Vector3 position = transform.position;
                position.x = position.x + GetComponent<Rigidbody2D>().velocity.x;
                transform.position = position;
                if (!G.desktop) TouchMoveCode(); else
                {
                    // Steering adds to the velocity only inside x = ±6, which keeps the duck from
                    // being pushed off the sides.
                    if (Input.GetKey(KeyCode.LeftArrow)) if (!(transform.position.x <= -6))
                        {
                            velocity = GetComponent<Rigidbody2D>().velocity;
                            velocity.x = velocity.x - 0.03f;
                            GetComponent<Rigidbody2D>().velocity = velocity;
                        }
                    if (Input.GetKey(KeyCode.RightArrow)) if (!(transform.position.x >= 6))
                        {
                            velocity = GetComponent<Rigidbody2D>().velocity;
                            velocity.x = velocity.x + 0.03f;
                            GetComponent<Rigidbody2D>().velocity = velocity;
                        }
                }
                // These two checks hold the horizontal step within -1 to 1 per frame, whatever the
                // input or collisions add.
                if (!(GetComponent<Rigidbody2D>().velocity.x <= 1))
                {
                    velocity = GetComponent<Rigidbody2D>().velocity;
                    velocity.x = 1;
                    GetComponent<Rigidbody2D>().velocity = velocity;
                }
                if (!(GetComponent<Rigidbody2D>().velocity.x >= -1))
                {
                    velocity = GetComponent<Rigidbody2D>().velocity;
                    velocity.x = -1;
                    GetComponent<Rigidbody2D>().velocity = velocity;
                }
                if (where == 1)
                {
                    targrot = 359;
                    targy = 4;
                }
                if (where == 2)
                {
                    velocity = GetComponent<Rigidbody2D>().velocity;
                    // Spring toward y = 0.6 with unequal gains, so the duck overshoots and bobs
                    // before settling.
                    if (!(transform.position.y >= 0.6f)) velocity.y = velocity.y + 0.01f; else velocity.y = velocity.y - 0.009f;
                    GetComponent<Rigidbody2D>().velocity = velocity;
                    position = transform.position;
                    position.y = position.y + GetComponent<Rigidbody2D>().velocity.y;
                    transform.position = position;
                }
                if (where == 3)
                {
                    if (ducklife3 && Globals3.currentleague == 2 && Globals3.ducktype == 2) targrot = 300; else targrot = 260;
                    targy = -4;
                }
                // Eases by one eighth of the gap per frame; from y 0.6 toward targy 4 the first
                // step is 0.425.
                if (where != 2)
                {
                    Vector3 angles = transform.eulerAngles;
                    angles.z = angles.z + (targrot - angles.z) / 8;
                    transform.eulerAngles = angles;
                    position = transform.position;
                    position.y = position.y + (targy - position.y) / 8;
                    transform.position = position;
                }
                // Reaching about ±3.9 ends the leap or dive, and the bobbing state brings the duck
                // back.
                if (!(transform.position.y <= 3.9f)) where = 2;
                if (!(transform.position.y >= -3.9f)) where = 2;
                // Inside the surface band (0.45, 0.75) the duck stops vertically and rests; only
                // here can a leap or dive begin.
                if (!(transform.position.y <= 0.45f)) if (!(transform.position.y >= 0.75f))
                    {
                        velocity = GetComponent<Rigidbody2D>().velocity;
                        velocity.y = 0;
                        GetComponent<Rigidbody2D>().velocity = velocity;
                        where = 0;
                        targrot = 350;
                        targy = 0.6f;
                        if (where != 4)
                        {
                            if (Input.GetKey(KeyCode.UpArrow))
                            {
                                where = 1;
                                velocity = GetComponent<Rigidbody2D>().velocity;
                                velocity.y = 0;
                                GetComponent<Rigidbody2D>().velocity = velocity;
                            }
                            if (Input.GetKey(KeyCode.DownArrow))
                            {
                                where = 3;
                                velocity = GetComponent<Rigidbody2D>().velocity;
                                velocity.y = 0;
                                GetComponent<Rigidbody2D>().velocity = velocity;
                            }
                        }
                    }
                // Obstacles push the duck left, and the run ends once it is shoved past x = -10.
                if (!(transform.position.x >= -10)) dead = true;
            }
            else
            {
                // Before the run starts, the first click hides the instructions and starts the
                // game.
                if (Input.GetMouseButtonDown(0))
                {
                    instructions.SetActive(false);
                    go = true;
                }
            }
        }
        else
        {
            if (!done)
            {
                // Setting done first keeps coins and XP from being added again on later frames.
                done = true;
                gameover.SetActive(true);
                scoretext.gameObject.SetActive(false);
                distancetext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Mathf.Round((float)scoretext.score));
                coinstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, coins);
                // XP is the score divided by 40 and rounded, so a score of 1000 gives 25 XP.
                xptext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Mathf.Round((float)(scoretext.score / 40)));
                if (ducklife2)
                {
                    Globals2.coins += coins;
                    totalcoinstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Globals2.coins);
                    Globals2.swimxp += Mathf.Round((float)(scoretext.score / 40));
                }
                else
                {
                    if (ducklife3)
                    {
                        Globals3.coins += coins;
                        totalcoinstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Globals3.coins);
                        // XP is added only while it is below the league cap of league × 500, and
                        // is then clamped to that cap; in league 2 with 980 XP, gaining 40 gives
                        // 1000, not 1020.
                        if (!(Globals3.swimxp >= Globals3.currentleague * 500))
                        {
                            Globals3.swimxp += Mathf.Round((float)(scoretext.score / 40));
                            if (!(Globals3.swimxp <= Globals3.currentleague * 500)) Globals3.swimxp = Globals3.currentleague * 500;
                        }
                        // Whatever the league, XP is held at 1500 or less.
                        if (!(Globals3.swimxp <= 1500)) Globals3.swimxp = 1500;
                    }
                    else
                    {
                        Globals.coins += coins;
                        totalcoinstext.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Globals.coins);
                        Globals.swimxp += Mathf.Round((float)(scoretext.score / 40));
                        if (!(Globals.swimxp <= 1500)) Globals.swimxp = 1500;
                    }
                }
            }
        }
    }

    public virtual void ShowScore()
    {
        scoretext.gameObject.active = true;
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        GameObject g = coll.gameObject;
        if (g.tag == "Obstacle")
        {
            Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
            // Contact throws the duck back at the current obstacle speed, so pushes get stronger
            // as the run goes on.
            velocity.x = -xspeed;
            GetComponent<Rigidbody2D>().velocity = velocity;
        }
    }

    public virtual void OnCollisionStay2D(Collision2D coll)
    {
        GameObject g = coll.gameObject;
        if (g.tag == "Obstacle")
        {
            Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
            velocity.x = -xspeed;
            GetComponent<Rigidbody2D>().velocity = velocity;
            Vector3 position = transform.position;
            // While contact lasts, the duck also slides left by 0.1 per frame, which is what
            // carries it toward the x = -10 loss line.
            position.x = position.x - 0.1f;
            transform.position = position;
        }
    }

    /// <summary>
    /// Handles touch or drag input: horizontal drag motion steers, and a vertical swipe measured
    /// from an anchor point triggers a leap or dive.
    /// </summary>
    public virtual void TouchMoveCode()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mousepos = Input.mousePosition;
            mousepos.z = 1;
            mousepos = Camera.main.ScreenToWorldPoint(mousepos);
            startmousepos = mousepos;
        }
        // startmousepos begins as the zero vector, so this block is skipped until a press stores a
        // world point in it.
        if (startmousepos.z != 0)
        {
            Vector2 velocity;
            if (Input.GetMouseButton(0))
            {
                prevmousepos = mousepos;
                mousepos = Input.mousePosition;
                mousepos.z = 1;
                mousepos = Camera.main.ScreenToWorldPoint(mousepos);
                velocity = GetComponent<Rigidbody2D>().velocity;
                // Velocity moves halfway toward the pointer's horizontal motion this frame; if the
                // finger moves 0.4 with the velocity at 0, the velocity becomes 0.2.
                velocity.x = velocity.x + (mousepos.x - prevmousepos.x - velocity.x)/2;
                GetComponent<Rigidbody2D>().velocity = velocity;
                if (!(transform.position.x >= -6)) if (!(GetComponent<Rigidbody2D>().velocity.x >= 0))
                    {
                        velocity = GetComponent<Rigidbody2D>().velocity;
                        velocity.x = 0;
                        GetComponent<Rigidbody2D>().velocity = velocity;
                    }
                if (!(transform.position.x <= 6)) if (!(GetComponent<Rigidbody2D>().velocity.x <= 0))
                    {
                        velocity = GetComponent<Rigidbody2D>().velocity;
                        velocity.x = 0;
                        GetComponent<Rigidbody2D>().velocity = velocity;
                    }
            }
            // The anchor drifts 1/40 of the gap toward the pointer each frame, so a slow drag
            // never builds the 2-unit offset a swipe needs.
            startmousepos.y = startmousepos.y + (mousepos.y - startmousepos.y)/40;
            if (!(transform.position.y <= 0.45f)) if (!(transform.position.y >= 0.75f))
            {
                if (where != 4)
                {
                    // A swipe more than 2 units above the anchor starts a leap; one more than 2
                    // below starts a dive.
                    if (!(mousepos.y - startmousepos.y <= 2))
                    {
                        where = 1;
                        velocity = GetComponent<Rigidbody2D>().velocity;
                        velocity.y = 0;
                        GetComponent<Rigidbody2D>().velocity = velocity;
                    }
                    if (!(mousepos.y - startmousepos.y >= -2))
                    {
                        where = 3;
                        velocity = GetComponent<Rigidbody2D>().velocity;
                        velocity.y = 0;
                        GetComponent<Rigidbody2D>().velocity = velocity;
                    }
                }
                // Returning here keeps the anchor while the duck is at the surface, so a swipe can
                // build up across frames.
                return;
            }
            // Away from the surface the anchor is reset to the pointer, so a swipe only counts
            // once it is made at the surface.
            startmousepos = mousepos;
        }
    }
}
