/// <summary>
/// Keeps a single musictypes track alive across scene loads, using Globals3. A changer survives
/// only if its track differs from the current one and music is on. It then claims currentmusic and
/// persists. Every other changer destroys itself.
/// </summary>
[System.Serializable]
public class MusicChanger3 : UnityEngine.MonoBehaviour
{
    public musictypes whatmusic;
    public virtual void Awake()
    {
        if (this.whatmusic != Globals3.currentmusic && Globals3.music)
        {
            Globals3.currentmusic = this.whatmusic;
            UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
            return;
        }
        UnityEngine.Object.Destroy(this.transform.gameObject);
    }
    public virtual void Update()
    {
        // Once a later changer claims a different track, this copy sees the mismatch and removes
        // itself, so only one track plays.
        if (this.whatmusic != Globals3.currentmusic)
        {
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
    }
}
