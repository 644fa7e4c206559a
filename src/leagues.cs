/// <summary>
/// Three leagues in rising order: amateur 0, advanced 1, professional 2.
/// </summary>
public enum leagues
{
    amateur,
    advanced,
    professional
}
