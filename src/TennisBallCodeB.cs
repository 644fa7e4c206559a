/*
 * Physics-driven version of the bouncing ball, whose horizontal velocity is set from the duck's
 * speed on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TennisBallCodeB : MonoBehaviour
{
    public RunningDuckB dc;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (dc.go)
        {
            Vector2 velocity;
            if (!dc.dead)
            {
                velocity = GetComponent<Rigidbody2D>().velocity;
                // Velocity is set, not added, each frame, and only while the duck lives, so after
                // death the body keeps its last velocity.
                velocity.x = -dc.xspeed * 150;
                GetComponent<Rigidbody2D>().velocity = velocity;
            }
            if (!(transform.position.x >= -10))
            {
                Vector3 position = transform.position;
                // When the ball leaves past x = -10 it is placed 20 to 39 units ahead at y = 0
                // with no vertical speed, so each pass starts with the same bounce.
                position.x = position.x + UnityEngine.Random.Range(20, 40);
                transform.position = position;
                velocity = GetComponent<Rigidbody2D>().velocity;
                velocity.y = 0;
                GetComponent<Rigidbody2D>().velocity = velocity;
                position = transform.position;
                position.y = 0;
                transform.position = position;
            }
        }
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        GameObject g = coll.gameObject;
        if (g.tag == "Duck") dc.dead = true;
    }
}
