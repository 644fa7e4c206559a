/// <summary>
/// Scrolls a background left by the RunningDuckB's xspeed divided by coefficient. When it passes x
/// = -8.55 it shifts right by the same 8.55, so a strip that repeats at that width loops.
/// </summary>
[System.Serializable]
public class MoveLondonBG2 : UnityEngine.MonoBehaviour
{
    public RunningDuckB duckcode;
    public double coefficient;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)(position.x - this.duckcode.xspeed / this.coefficient);
        this.transform.position = position;
        if (this.transform.position.x < -8.55f)
        {
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x += 8.55f;
            this.transform.position = position2;
        }
    }
}
