[System.Serializable]
public class RaceButton : UnityEngine.MonoBehaviour
{
    public int raceNumber;
    public string levelToLoad;
    public int enemyLevel;
    public RaceButton()
    {
    }
    public virtual void OnMouseDown()
    {
        // The globals are set before loading, so the next scene can read the chosen race and enemy
        // level.
        Globals.currentrace = this.raceNumber;
        Globals.enelvl = this.enemyLevel;
        // Loads the scene by name, so levelToLoad must match a scene in the build.
        UnityEngine.Application.LoadLevel(this.levelToLoad);
    }
    public virtual void Main()
    {
    }
}
