/// <summary>
/// Scrolls a background left by xspeed divided by coefficient, using the speed of a RunningDuckC.
/// Once it passes -width it shifts right by width, so a strip that repeats every width units loops
/// seamlessly.
/// </summary>
[System.Serializable]
public class MoveEasterBG2 : UnityEngine.MonoBehaviour
{
    public RunningDuckC duckcode;
    public double coefficient;
    public double width;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)(position.x - this.duckcode.xspeed / this.coefficient);
        this.transform.position = position;
        // For example, with width 20 a layer at x = -20.1 moves to -0.1, which continues the same
        // pattern.
        if (this.transform.position.x < -this.width)
        {
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x = (float)(position2.x + this.width);
            this.transform.position = position2;
        }
    }
}
