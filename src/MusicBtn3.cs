/// <summary>
/// A toggle button for Globals3.music. A click flips the flag and logs its new value. Awake and
/// every Update match the button's sprite and the menu AudioSource's enabled state to that flag.
/// </summary>
[System.Serializable]
public class MusicBtn3 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Unlike the other music buttons, this renderer is not assigned in the Inspector. It is looked
    /// up on the same object.
    /// </summary>
    private UnityEngine.SpriteRenderer sr;
    public UnityEngine.Sprite on;
    public UnityEngine.Sprite off;
    public UnityEngine.AudioSource menumusic;
    public virtual void Awake()
    {
        // The lookup must come before ControlMusic, which writes sr.sprite at once.
        this.sr = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer)));
        this.ControlMusic();
    }
    public virtual void Update()
    {
        this.ControlMusic();
    }
    public virtual void OnMouseDown()
    {
        Globals3.music = !Globals3.music;
        UnityEngine.MonoBehaviour.print(Globals3.music);
    }
    public virtual void ControlMusic()
    {
        if (Globals3.music)
        {
            this.sr.sprite = this.on;
            this.menumusic.enabled = true;
            return;
        }
        this.sr.sprite = this.off;
        this.menumusic.enabled = false;
    }
}
