/// <summary>
/// Keeps a single music object alive across scene loads, using Globals2. In Awake it removes itself
/// if its track is already current or music is off. Otherwise it claims currentmusic and persists.
/// Update removes it when a different track is claimed.
/// </summary>
[System.Serializable]
public class MusicChanger2 : UnityEngine.MonoBehaviour
{
    public int whatmusic;
    public virtual void Awake()
    {
        // A duplicate of the track that is already playing destroys itself, so the playing copy
        // continues without a restart.
        if (this.whatmusic == Globals2.currentmusic || !Globals2.music)
        {
            UnityEngine.Object.Destroy(this.transform.gameObject);
            return;
        }
        Globals2.currentmusic = this.whatmusic;
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
    }
    public virtual void Update()
    {
        if (this.whatmusic != Globals2.currentmusic)
        {
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
    }
}
