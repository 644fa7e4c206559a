/// <summary>
/// Moves a menu duck sideways in small hops. FixedUpdate spends a signed step counter, wheretomove,
/// one step per tick. While the counter is zero, about one tick in a hundred may start a new hop,
/// and only while the animator on swimduck is in its Still state. HopLeft and HopRight trigger the
/// hop animation, load the counter and flip the sprite.
/// </summary>
[System.Serializable]
public class MenuDuckCodeD : UnityEngine.MonoBehaviour
{
    [UnityEngine.HideInInspector]
    public UnityEngine.Animator anim;
    [UnityEngine.HideInInspector]
    public double wheretomove;
    /// <summary>
    /// Half-width of the allowed x range. A hop only starts toward a side whose limit the duck has
    /// not yet passed.
    /// </summary>
    private float boundary;
    public UnityEngine.GameObject swimduck;
    public MenuDuckCodeD()
    {
        boundary = 5;
    }
    public virtual void Start()
    {
        anim = ((UnityEngine.Animator)this.swimduck.GetComponent(typeof(UnityEngine.Animator)));
    }
    public virtual void FixedUpdate()
    {
        // A positive counter moves the duck right and a negative one moves it left, each step
        // nearing zero. A full hop of 19 steps at 0.05555555 covers about 1.055 units.
        if (this.wheretomove > 0)
        {
            this.wheretomove -= 1;
            UnityEngine.Vector3 position = this.transform.position;
            position.x += 0.05555555f;
            this.transform.position = position;
        }
        else if (this.wheretomove < 0)
        {
            this.wheretomove += 1;
            UnityEngine.Vector3 position = this.transform.position;
            position.x -= 0.05555555f;
            this.transform.position = position;
        }
        else if (UnityEngine.Mathf.Ceil(UnityEngine.Random.value * 100) == 1)
        {
            // Hops only start from the Still state, so a hop never begins in the middle of another
            // hop's animation.
            if (anim.GetCurrentAnimatorStateInfo(0).nameHash == UnityEngine.Animator.StringToHash("Base Layer.Still"))
            {
                // About half of the chances pick left. If the left edge blocks that move, control
                // falls through and the duck tries to hop right instead.
                if (UnityEngine.Mathf.Round(UnityEngine.Random.value) == 1)
                {
                    if (this.transform.position.x > -this.boundary)
                    {
                        this.HopLeft();
                        return;
                    }
                }
                if (this.transform.position.x < this.boundary)
                {
                    this.HopRight();
                }
            }
        }
    }
    public virtual void HopRight()
    {
        this.anim.SetTrigger("hop");
        // Sets 19 steps to the right. The sign of the x scale faces the sprite the way it moves.
        this.wheretomove = 19;
        UnityEngine.Vector3 localScale = this.transform.localScale;
        localScale.x = 1;
        this.transform.localScale = localScale;
    }
    public virtual void HopLeft()
    {
        this.anim.SetTrigger("hop");
        this.wheretomove = -19;
        UnityEngine.Vector3 localScale = this.transform.localScale;
        localScale.x = -1;
        this.transform.localScale = localScale;
    }
}
