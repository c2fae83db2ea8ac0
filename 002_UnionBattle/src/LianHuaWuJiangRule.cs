/*
 * Filters and sorts WuJiang cards that can be used for LianHua. The comparer is built once and
 * cached, and it orders cards by Grade, then Attack_Defence_HP, then OrgID.
 */
using System;

public class LianHuaWuJiangRule : WuJiangFilterAndTaxisFactory
{
    public LianHuaWuJiangRule(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis)
        : base(iFilterAndTaxis)
    {

    }

    public override Predicate<OneCardInfo> GetFilter()
    {
        // The checks run in order, and the first match decides. For example, a card with Grade 4,
        // ComN 0, not IsShangZhen and not IsSuCaiCard passes. A card with Grade 2 fails at the
        // first check. A card with ComN > 0 passes only when IsFHDev is true, and that happens
        // before the IsShangZhen check is reached.
        return (cardInfo) =>
        {
            if (cardInfo.Grade < 3)
            {
                return false;
            }

            bool fhDev = GameConfig.IsFHDev();

            if (cardInfo.ComN > 0)
            {
                if (fhDev)
                {
                    return true;
                }
                return false;
            }

            if (cardInfo.IsShangZhen())
            {
                return false;
            }

            if (cardInfo.IsSuCaiCard())
            {
                if (fhDev)
                {
                    return true;
                }
                return false;
            }

            return true;
        };
    }

    private WuJiangComparer comparer;
    public override Comparison<OneCardInfo> GetComparer()
    {
        if (comparer == null)
        {
            // The comparer gets true, the negation of ascendingSort, as its first argument.
            bool ascendingSort = false;
            comparer = new WuJiangComparer(!ascendingSort, new string[] {
                "Grade",
                "Attack_Defence_HP",
                "OrgID" });
        }
        return comparer.Compare;
    }
}
