/// <summary>
/// The enum name is the English label SkillText3 prints; Energy is the entry it falls through to.
/// </summary>
public enum skills
{
    Run,
    Flying,
    Swim,
    Climb,
    Energy
}
