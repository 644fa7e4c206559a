/// <summary>
/// On start, caches the object's AudioSource and logs Globals3.currentmusic. If Globals3.music is
/// on, it replaces currentmusic with a fixed musictypes value. Otherwise it disables the
/// AudioSource, so no menu music plays.
/// </summary>
[System.Serializable]
public class MenuMusicChanger3 : UnityEngine.MonoBehaviour
{
    public musictypes whatmusic;
    public UnityEngine.AudioSource menumusic;
    public virtual void Start()
    {
        this.menumusic = ((UnityEngine.AudioSource)this.GetComponent(typeof(UnityEngine.AudioSource)));
        UnityEngine.MonoBehaviour.print(Globals3.currentmusic);
        if (Globals3.music)
        {
            Globals3.currentmusic = (musictypes)1238292;
            return;
        }
        this.menumusic.enabled = false;
    }
    public virtual void Update()
    {
    }
}
