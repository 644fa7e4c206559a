[System.Serializable]
public class MoveBG : UnityEngine.MonoBehaviour
{
    public DuckControl duckcode;
    public double coefficient;
    public MoveBG()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Parallax: a larger coefficient scrolls this layer slower than the duck. A coefficient of
        // zero would give an infinite step.
        double x = this.transform.position.x - this.duckcode.xspeed / this.coefficient;
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)x;
        this.transform.position = position;
        // Past -26.675 the layer jumps forward by 17.075 to about -9.6, so its tiles must repeat
        // every 17.075 units.
        if (this.transform.position.x < -26.675f)
        {
            float x2 = this.transform.position.x + 17.075f;
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x = x2;
            this.transform.position = position2;
        }
    }
    public virtual void Main()
    {
    }
}
