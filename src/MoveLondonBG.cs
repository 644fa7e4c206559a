[System.Serializable]
public class MoveLondonBG : UnityEngine.MonoBehaviour
{
    public DuckControl duckcode;
    public double coefficient;
    public MoveLondonBG()
    {
    }
    public virtual void Start()
    {
    }
    /// <summary>
    /// A larger coefficient scrolls slower. Wrapping at -8.55 by +8.55 keeps x between -8.55 and 0,
    /// so the tiles must repeat every 8.55 units.
    /// </summary>
    public virtual void Update()
    {
        double x = ((UnityEngine.Component)this).transform.position.x - (double)this.duckcode.xspeed / this.coefficient;
        UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
        position.x = (float)x;
        ((UnityEngine.Component)this).transform.position = position;
        if (((UnityEngine.Component)this).transform.position.x < -8.55f)
        {
            float x2 = ((UnityEngine.Component)this).transform.position.x + 8.55f;
            UnityEngine.Vector3 position2 = ((UnityEngine.Component)this).transform.position;
            position2.x = x2;
            ((UnityEngine.Component)this).transform.position = position2;
        }
    }
    public virtual void Main()
    {
    }
}
