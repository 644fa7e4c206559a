[System.Serializable]
public class MoveLondonBG3 : UnityEngine.MonoBehaviour
{
    public SwimmingDuck duckcode;
    public double coefficient;
    public MoveLondonBG3()
    {
    }
    public virtual void Start()
    {
    }
    /// <summary>
    /// Driven by SwimmingDuck. Wrapping at -8.55 by +8.55 keeps x between -8.55 and 0 for tiles
    /// that repeat every 8.55 units.
    /// </summary>
    public virtual void Update()
    {
        double x = this.transform.position.x - this.duckcode.xspeed / this.coefficient;
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)x;
        this.transform.position = position;
        if (this.transform.position.x < -8.55f)
        {
            float x2 = this.transform.position.x + 8.55f;
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x = x2;
            this.transform.position = position2;
        }
    }
    public virtual void Main()
    {
    }
}
