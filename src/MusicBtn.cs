/// <summary>
/// A toggle button for Globals.music. A click only flips the flag. Awake and every Update then
/// match the button's sprite and the menu AudioSource's enabled state to that flag, so a change
/// made elsewhere also shows within a frame.
/// </summary>
[System.Serializable]
public class MusicBtn : UnityEngine.MonoBehaviour
{
    public UnityEngine.SpriteRenderer sr;
    public UnityEngine.Sprite on;
    public UnityEngine.Sprite off;
    public UnityEngine.AudioSource menumusic;
    public virtual void Awake()
    {
        // Running ControlMusic in Awake gives the button its correct sprite before the first frame
        // is drawn.
        this.ControlMusic();
    }
    public virtual void Update()
    {
        this.ControlMusic();
    }
    public virtual void OnMouseDown()
    {
        Globals.music = !Globals.music;
    }
    public virtual void ControlMusic()
    {
        if (Globals.music)
        {
            this.sr.sprite = this.on;
            this.menumusic.enabled = true;
            return;
        }
        this.sr.sprite = this.off;
        this.menumusic.enabled = false;
    }
}
