/// <summary>
/// Game 3's music tracks. AmateurMenu is 0, the track a challenge resets to.
/// </summary>
public enum musictypes
{
    AmateurMenu
}
