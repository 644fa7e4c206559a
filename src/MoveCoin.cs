/// <summary>
/// Scrolls a coin left at one hundredth of the duck's xspeed and recycles it 24 units to the right
/// at a random height. Touching an object tagged Duck adds a coin and plays the coin's sound.
/// </summary>
[System.Serializable]
public class MoveCoin : UnityEngine.MonoBehaviour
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
            // The integer Random.Range gives a whole y from -2 to 3, because the upper bound 4 is
            // excluded.
            position3.y = UnityEngine.Random.Range(-2, 4);
            this.transform.position = position3;
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
        UnityEngine.GameObject gameObject = coll.gameObject;
        if (gameObject.tag == "Duck")
        {
            UnityEngine.Vector3 position = this.transform.position;
            // Parks the collected coin exactly at -12. As long as xspeed is positive, the next
            // Update pushes it below -12, and the wrap brings it back at x = 12 with a fresh
            // height.
            position.x = -12;
            this.transform.position = position;
            this.duckcode.coins = this.duckcode.coins + 1;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
}
