/// <summary>
/// Two languages, English and French; English is 0, the default.
/// </summary>
public enum Languages
{
    English,
    French
}
