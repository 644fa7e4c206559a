/// <summary>
/// Moves a coin left by the full xspeed of a RunningDuckB, but only while dc.go is set. The coin
/// recycles 24 units right at a random height. Touching an object tagged Duck counts a coin and
/// plays its sound.
/// </summary>
[System.Serializable]
public class MoveRunningCoinB : UnityEngine.MonoBehaviour
{
    public RunningDuckB dc;
    public virtual void Update()
    {
        if (this.dc.go)
        {
            UnityEngine.Vector3 position = this.transform.position;
            // No divisor is applied here, so the coin keeps pace with the track itself rather than
            // with a slower background layer.
            position.x -= this.dc.xspeed;
            this.transform.position = position;
            if (this.transform.position.x < -12)
            {
                UnityEngine.Vector3 position2 = this.transform.position;
                position2.x += 24f;
                this.transform.position = position2;
                UnityEngine.Vector3 position3 = this.transform.position;
                // The float Random.Range includes both ends, so y can be anywhere from -3.5 to 0.
                position3.y = UnityEngine.Random.Range(-3.5f, 0f);
                this.transform.position = position3;
            }
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
        UnityEngine.GameObject gameObject = coll.gameObject;
        if (gameObject.tag == "Duck")
        {
            UnityEngine.Vector3 position = this.transform.position;
            // The coin is parked at -12. The next Update in which dc.go is set wraps it to x = 12
            // with a new height.
            position.x = -12;
            this.transform.position = position;
            this.dc.coins = this.dc.coins + 1;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
}
