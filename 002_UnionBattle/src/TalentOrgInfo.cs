/// <summary>
/// A talent's value at one level.
/// </summary>
public class TalentOrgInfo
{
    public float Value;
    public int intValue;
}
