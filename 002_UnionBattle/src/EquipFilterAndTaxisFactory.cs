/*
 * Gives the equipment list its saved-state keys and defaults (all six stars on, only the first of
 * four sort buttons on) and turns the saved states into a grade filter and a sort comparison.
 */
using System;

/// <summary>
/// Equipment list filter by star (one button per star, 0 to 5) and sort by quality or level,
/// each high to low or low to high.
/// </summary>
public class EquipFilterAndTaxisFactory : FilterAndTaxisFactory<OneEquipInfo>
{
    const int Checked = (int)StateButton.BUTTON_STATE.HIGHLIGHT;
    const int Unchecked = (int)StateButton.BUTTON_STATE.NORMAL;

    public EquipFilterAndTaxisFactory(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis)
        : base(iFilterAndTaxis)
    {
    }

    public override string FilterKey { get { return "EquipFilter"; } }
    public override string TaxisKey { get { return "EquipTaxis"; } }
    public override int[] DefaultFilter { get { return new int[] { Checked, Checked, Checked, Checked, Checked, Checked }; } }
    public override int[] DefaultTaxis { get { return new int[] { Checked, Unchecked, Unchecked, Unchecked }; } }

    public override Predicate<OneEquipInfo> GetFilter()
    {
        int[] state = FilterState;
        // A Grade outside the saved array, such as -1, fails the check instead of indexing past
        // it.
        return (equipInfo) => equipInfo.Grade >= 0 && equipInfo.Grade < state.Length && state[equipInfo.Grade] == Checked;
    }

    public override Comparison<OneEquipInfo> GetComparer()
    {
        // With no highlighted sort button SelectedIndex returns 0, which means Grade high to low.
        int index = SelectedIndex(TaxisState, Checked);
        // Sort buttons pair up: 0 and 1 sort by Grade, 2 and 3 by Level, and even indexes run high
        // to low. Index 3 gives 3/2 = 1 and 3%2 = 1, so the list sorts by Level low to high, with
        // ties broken by Grade, then EquipOrgID, then EquipID.
        bool highToLow = index % 2 == 0;
        EquipComparer comparer = index / 2 == 0
            ? new EquipComparer(highToLow, "Grade", "Level", "EquipOrgID", "EquipID")
            : new EquipComparer(highToLow, "Level", "Grade", "EquipOrgID", "EquipID");
        return comparer.Compare;
    }
}
