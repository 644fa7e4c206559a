/*
 * Moves a bouncing ball leftward toward a running duck and kills the duck when they touch.
 */
using System;
using UnityEngine;

[Serializable]
public class TennisBallCode : MonoBehaviour
{
    public RunningDuck dc;
    [HideInInspector] public float yspeed;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (dc.go)
        {
            // Gravity of 0.005 per frame; landing at the floor at -3.88 resets the upward speed to
            // 0.2, so each bounce peaks at the same height.
            yspeed -= 0.005f;
            Vector3 position;
            if (!(transform.position.y >= -3.88f))
            {
                position = transform.position;
                position.y = -3.88f;
                transform.position = position;
                yspeed = 0.2f;
            }
            position = transform.position;
            // Horizontal speed follows the duck's speed but is capped at 0.15 per frame, while the
            // spin keeps growing with xspeed.
            position.x = position.x - Mathf.Min(dc.xspeed * 3, 0.15f);
            transform.position = position;
            position = transform.position;
            position.y = position.y + yspeed;
            transform.position = position;
            Vector3 angles = transform.eulerAngles;
            angles.z = angles.z + dc.xspeed * 150;
            transform.eulerAngles = angles;
            if (!(transform.position.x >= -10))
            {
                position = transform.position;
                // An integer Range excludes its maximum, so the ball reappears 20 to 39 units
                // ahead.
                position.x = position.x + UnityEngine.Random.Range(20, 40);
                transform.position = position;
            }
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        GameObject g = coll.gameObject;
        // Only a trigger contact with a "Duck"-tagged object ends the run.
        if (g.tag == "Duck") dc.dead = true;
    }
}
