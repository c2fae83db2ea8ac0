/// <summary>
/// A card's attribute totals, read by member name ("AttackAndAdd", ...).
/// </summary>
public static class CalAttribute
{
    /// <summary>
    /// Called after a line-up or equipment change. The totals are read live from the card, and
    /// the game data holds no skill groups, so there is nothing kept to recalculate.
    /// </summary>
    public static void ResetSkillGroup()
    {
    }

    public static int getAttrSum(OneCardInfo cardInfo, string attrName)
    {
        return (int)typeof(OneCardInfo).GetProperty(attrName).GetValue(cardInfo, null);
    }
}
