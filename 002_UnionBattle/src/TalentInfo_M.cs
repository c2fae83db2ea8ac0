using System.Collections.Generic;

/// <summary>
/// A talent's values by level.
/// </summary>
public class TalentInfo_M
{
    public Dictionary<int, TalentOrgInfo> TalentInfo = new Dictionary<int, TalentOrgInfo>();
}
