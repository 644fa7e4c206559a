/// <summary>
/// Runs a recycled obstacle slot in the swimming race. Each entry in ob is one obstacle variant,
/// and the slot shows one of them at a time. While dc.go is set, the slot moves left by the full
/// xspeed. When it passes x = -15 it jumps 30 units right and picks a new random variant.
/// </summary>
[System.Serializable]
public class ObstacleCode : UnityEngine.MonoBehaviour
{
    public SwimmingDuck dc;
    public UnityEngine.GameObject[] ob;
    public virtual void Start()
    {
        // A variant is chosen at start, so the first pass through the scene already shows a single
        // obstacle.
        this.ChangeToRandomObstacle();
    }
    public virtual void Update()
    {
        if (this.dc.go)
        {
            UnityEngine.Vector3 position = this.transform.position;
            position.x -= this.dc.xspeed;
            this.transform.position = position;
            if (this.transform.position.x < -15)
            {
                UnityEngine.Vector3 position2 = this.transform.position;
                // For example, a slot at x = -15.2 lands at 14.8, just off the right side.
                position2.x += 30f;
                this.transform.position = position2;
                this.ChangeToRandomObstacle();
            }
        }
    }
    public virtual void ChangeToRandomObstacle()
    {
        // Floors Random.value times 6 to get an index. For example, 0.4 becomes 2.4, which floors
        // to 2.
        float index = UnityEngine.Mathf.Floor(UnityEngine.Random.value * 6f);
        for (int i = 0; i < this.ob.Length; i++)
        {
            // Only the element whose index matches is activated and every other one is
            // deactivated, so at most one variant is visible.
            if (i == (int)index)
            {
                this.ob[i].SetActive(true);
            }
            else
            {
                this.ob[i].SetActive(false);
            }
        }
    }
}
