/// <summary>
/// Scrolls a purple coin left at one hundredth of xspeed. It recycles 34 units right, farther than
/// ordinary coins, so it comes back less often. Collecting it counts a coin and also raises the
/// duck's speed.
/// </summary>
[System.Serializable]
public class MovePurpleCoin : UnityEngine.MonoBehaviour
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
            // A coin just below -12 lands near x = 22, past the 12 used by ordinary coins.
            position2.x += 34f;
            this.transform.position = position2;
            UnityEngine.Vector3 position3 = this.transform.position;
            // The integer Random.Range gives a whole y from -2 to 3.
            position3.y = UnityEngine.Random.Range(-2, 4);
            this.transform.position = position3;
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
        UnityEngine.GameObject gameObject = coll.gameObject;
        if (gameObject.tag == "Duck")
        {
            // Instead of parking the coin at the edge, collecting it throws the coin 70 units
            // ahead, so a long stretch passes before it returns.
            UnityEngine.Vector3 position = this.transform.position;
            position.x += 70f;
            this.transform.position = position;
            // Each purple coin adds 10 to xspeed. This also speeds up every layer that scrolls by
            // xspeed.
            this.duckcode.xspeed = this.duckcode.xspeed + 10f;
            this.duckcode.coins = this.duckcode.coins + 1;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
}
