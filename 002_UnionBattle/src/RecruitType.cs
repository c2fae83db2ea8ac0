/// <summary>
/// The three recruit tiers.
/// </summary>
public enum RecruitType
{
    Base,
    Middle,
    Upper,
}
