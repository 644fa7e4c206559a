/// <summary>
/// Scrolls a background left each frame by the duck's xspeed divided by coefficient. Once the
/// background passes x = -26.675 it jumps forward 17.075, so the strip repeats.
/// </summary>
[System.Serializable]
public class MoveBG : UnityEngine.MonoBehaviour
{
    public DuckControl duckcode;
    public double coefficient;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        // A larger coefficient makes a slower layer. For example, xspeed 2 with coefficient 40
        // moves 0.05 units per frame.
        position.x = (float)(position.x - this.duckcode.xspeed / this.coefficient);
        this.transform.position = position;
        if (this.transform.position.x < -26.675f)
        {
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x += 17.075f;
            this.transform.position = position2;
        }
    }
}
