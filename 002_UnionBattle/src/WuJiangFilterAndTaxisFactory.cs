/*
 * Builds the hero list's filter and sort from the button states kept by the base class. Filter
 * buttons are indexed by star, 0 to 6; the four sort buttons pair quality or level with each
 * direction.
 */
using System;

/// <summary>
/// Hero list filter by star (one button per star, 0 to 6) and sort by quality or level, each
/// high to low or low to high.
/// </summary>
public class WuJiangFilterAndTaxisFactory : FilterAndTaxisFactory<OneCardInfo>
{
    const int Checked = 2;
    const int TaxisChecked = 4;
    const int Unchecked = 1;

    public WuJiangFilterAndTaxisFactory(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis)
        : base(iFilterAndTaxis)
    {
    }

    public override string FilterKey { get { return "WuJiangFilter"; } }
    public override string TaxisKey { get { return "WuJiangTaxis"; } }
    public override int[] DefaultFilter { get { return new int[] { Checked, Checked, Checked, Checked, Checked, Checked, Checked }; } }
    public override int[] DefaultTaxis { get { return new int[] { TaxisChecked, Unchecked, Unchecked, Unchecked }; } }

    public override Predicate<OneCardInfo> GetFilter()
    {
        int[] state = FilterState;
        // A grade outside 0 to 6 is rejected before the array is read, so no card can index past
        // the seven buttons.
        return (cardInfo) => cardInfo.Grade >= 0 && cardInfo.Grade < state.Length && state[cardInfo.Grade] == Checked;
    }

    public override Comparison<OneCardInfo> GetComparer()
    {
        int index = SelectedIndex(TaxisState, TaxisChecked);
        // Index 0 sorts by quality high to low, 1 by quality low to high, 2 by level high to low,
        // 3 by level low to high. For index 3: 3 % 2 is 1, so low to high, and 3 / 2 is 1, so
        // level first. The other keys break ties.
        bool highToLow = index % 2 == 0;
        WuJiangComparer comparer = index / 2 == 0
            ? new WuJiangComparer(highToLow, "Grade", "Level", "OrgID", "ID")
            : new WuJiangComparer(highToLow, "Level", "Grade", "OrgID", "ID");
        return comparer.Compare;
    }
}
