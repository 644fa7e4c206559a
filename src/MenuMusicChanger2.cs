/// <summary>
/// Sets Globals2.currentmusic to 1 when the object starts. Update does nothing.
/// </summary>
[System.Serializable]
public class MenuMusicChanger2 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        Globals2.currentmusic = 1;
    }
    public virtual void Update()
    {
    }
}
