/// <summary>
/// Drifts a cloud left at one hundredth of the duck's xspeed. When it passes x = -12, it wraps 24
/// units to the right at a new random height.
/// </summary>
[System.Serializable]
public class MoveCloud : UnityEngine.MonoBehaviour
{
    public DuckControl duckcode;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        position.x = (float)(position.x - this.duckcode.xspeed / 100);
        this.transform.position = position;
        if (this.transform.position.x < -12)
        {
            UnityEngine.Vector3 position2 = this.transform.position;
            position2.x += 24f;
            this.transform.position = position2;
            UnityEngine.Vector3 position3 = this.transform.position;
            // The integer overload of Random.Range excludes its upper bound, so the new y is a
            // whole number from -2 to 4.
            position3.y = UnityEngine.Random.Range(-2, 5);
            this.transform.position = position3;
        }
    }
}
