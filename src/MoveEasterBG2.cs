[System.Serializable]
public class MoveEasterBG2 : UnityEngine.MonoBehaviour
{
    public RunningDuckC duckcode;
    public double coefficient;
    public double width;
    public MoveEasterBG2()
    {
    }
    public virtual void Start()
    {
    }
    /// <summary>
    /// Same scrolling as MoveEasterBG but driven by RunningDuckC. The jump of width keeps x between
    /// -width and 0.
    /// </summary>
    public virtual void Update()
    {
        double x = this.transform.position.x - this.duckcode.xspeed / this.coefficient;
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)x;
        this.transform.position = position;
        if (this.transform.position.x < -this.width)
        {
            double x2 = this.transform.position.x + this.width;
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x = (float)x2;
            this.transform.position = position2;
        }
    }
    public virtual void Main()
    {
    }
}
