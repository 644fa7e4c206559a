/*
 * Moves a title-screen duck right in hops, each hop spread over 19 physics ticks, and respawns it
 * with a new random look after it passes x = 10.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleDuckCode : MonoBehaviour
{
    public Animator anim;
    /// <summary>
    /// Physics ticks of forward motion left in the current hop.
    /// </summary>
    public double wheretomove;
    public SpriteRenderer hat;
    public SpriteRenderer body;
    public Sprite[] hats;
    public Sprite[] bodies;
    public float speed;
    public float delay;
    public TitleDuckCode()
    {
        speed = 50;
    }

    public virtual void Start()
    {
        GenerateDuck();
    }

    public virtual void FixedUpdate()
    {
        Vector3 position;
        if (wheretomove > 0)
        {
            wheretomove -= 1;
            position = transform.position;
            // With a speed of 50, each tick moves 0.05 units, so a hop covers 0.95.
            position.x = position.x + speed / 1000;
            transform.position = position;
        }
        else
        {
            delay -= 1;
            // A new hop waits for both the idle animation state and the end of the delay.
            if (anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Still") && !(delay > 0))
            {
                HopRight();
                // Faster ducks wait less between hops; at a speed of 80 the delay is 20 ticks.
                delay = 100 - speed;
            }
        }
        if (!(transform.position.x <= 10))
        {
            position = transform.position;
            // The integer Range gives -2 or -1, so the duck restarts at x = -12 or -11.
            position.x = -10 + UnityEngine.Random.Range(-2, 0);
            transform.position = position;
            GenerateDuck();
        }
    }

    public virtual void GenerateDuck()
    {
        // The integer Range makes the speed 50 to 99.
        speed = UnityEngine.Random.Range(50, 100);
        // The int Range excludes its upper bound, so Length lets every hat and body be picked.
        hat.sprite = hats[UnityEngine.Random.Range(0, hats.Length)];
        body.sprite = bodies[UnityEngine.Random.Range(0, bodies.Length)];
    }

    public virtual void HopRight()
    {
        anim.SetTrigger("hop");
        wheretomove = 19;
    }
}
