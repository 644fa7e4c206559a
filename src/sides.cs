/// <summary>
/// Two sides: left is 0 and right is 1.
/// </summary>
public enum sides
{
    left,
    right
}
