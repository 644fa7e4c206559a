/// <summary>
/// Sets Globals.currentmusic to 1 when the object starts. Update does nothing.
/// </summary>
[System.Serializable]
public class MenuMusicChanger : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        Globals.currentmusic = 1;
    }
    public virtual void Update()
    {
    }
}
