/// <summary>
/// Keeps a single music object alive across scene loads. In Awake it removes itself if its track is
/// already current or music is off. Otherwise it claims Globals.currentmusic and survives loads.
/// Update removes it once another track takes over.
/// </summary>
[System.Serializable]
public class MusicChanger : UnityEngine.MonoBehaviour
{
    public int whatmusic;
    public virtual void Awake()
    {
        // If a scene holds the track that is already playing, the new copy is destroyed, so the
        // persisting copy plays on without a restart.
        if (this.whatmusic == Globals.currentmusic || !Globals.music)
        {
            UnityEngine.Object.Destroy(this.transform.gameObject);
            return;
        }
        Globals.currentmusic = this.whatmusic;
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
    }
    public virtual void Update()
    {
        if (this.whatmusic != Globals.currentmusic)
        {
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
    }
}
