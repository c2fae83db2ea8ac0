/*
 * Filters and sorts equipment for the LianHua choosers. An item passes only if its type matches
 * (or the rule was built with EquipType.All), its Grade is at least 1 and its Site is 0.
 */
using System;

   
public class LianHuaEquipRule : EquipFilterAndTaxisFactory
{
    private EquipType equipType;
    public LianHuaEquipRule(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis, EquipType equipType)
        : base(iFilterAndTaxis)
    {
        this.equipType = equipType;
    }

    public override Predicate<OneEquipInfo> GetFilter()
    {
        return (equipInfo) =>
        {
            // For example, a rule built for BaoWu rejects any item whose Type is not
            // (int)EquipType.BaoWu, while EquipType.All skips this check.
            if (equipType != EquipType.All && equipInfo.Type != (int)equipType)
            {
                return false;
            }

            if (equipInfo.Grade < 1)
            {
                return false;
            }
            if (equipInfo.Site != 0)
            {
                return false;
            }
            return true;
        };
    }

    private EquipComparer comparer;
    /// <summary>
    /// The comparer is created once and cached. It gets true, the negation of ascendingSort, and
    /// compares by Fate, then Grade, Attribute, EquipOrgID and EquipID.
    /// </summary>
    public override Comparison<OneEquipInfo> GetComparer()
    {
        if (comparer == null)
        {
            bool ascendingSort = false;
            comparer = new EquipComparer(!ascendingSort, new string[] {
                "Fate",
                "Grade",
                "Attribute",
                "EquipOrgID",
                "EquipID" });
        }
        return comparer.Compare;
    }
}
