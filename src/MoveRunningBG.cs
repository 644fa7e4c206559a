/// <summary>
/// Scrolls the running background left by the RunningDuck's xspeed divided by coefficient. When it
/// passes x = -26.675 it jumps forward 17.075, so the strip repeats.
/// </summary>
[System.Serializable]
public class MoveRunningBG : UnityEngine.MonoBehaviour
{
    public RunningDuck dc;
    public double coefficient;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)(position.x - this.dc.xspeed / this.coefficient);
        this.transform.position = position;
        if (this.transform.position.x < -26.675f)
        {
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x += 17.075f;
            this.transform.position = position2;
        }
    }
}
