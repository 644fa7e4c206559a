/// <summary>
/// A race selection button. A click writes the race number and enemy level into one of three global
/// sets, then loads the scene named by levelToLoad.
/// </summary>
[System.Serializable]
public class RaceButton : UnityEngine.MonoBehaviour
{
    public int raceNumber;
    public string levelToLoad;
    public int enemyLevel;
    public bool ducklife2;
    public bool ducklife3;
    public virtual void OnMouseDown()
    {
        // ducklife2 is tested first, so it wins if both flags are set. With neither flag set, the
        // values go to Globals.
        if (this.ducklife2)
        {
            Globals2.currentrace = this.raceNumber;
            Globals2.enelvl = this.enemyLevel;
        }
        else if (this.ducklife3)
        {
            Globals3.currentrace = this.raceNumber;
            Globals3.enelvl = this.enemyLevel;
        }
        else
        {
            Globals.currentrace = this.raceNumber;
            Globals.enelvl = this.enemyLevel;
        }
        // The globals are set before the load, so the next scene can read them as soon as it
        // starts.
        UnityEngine.Application.LoadLevel(this.levelToLoad);
    }
}
