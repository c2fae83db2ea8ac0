using System;

/// <summary>
/// Builds a list's filter and sort order from the button states saved under FilterKey and
/// TaxisKey (or the defaults), and hands them to the list.
/// </summary>
public abstract class FilterAndTaxisFactory<T>
{
    protected IFilterAndTaxis<T> iFilterAndTaxis;

    protected FilterAndTaxisFactory(IFilterAndTaxis<T> iFilterAndTaxis)
    {
        this.iFilterAndTaxis = iFilterAndTaxis;
    }

    public abstract string FilterKey { get; }
    public abstract string TaxisKey { get; }
    public abstract int[] DefaultFilter { get; }
    public abstract int[] DefaultTaxis { get; }

    public int[] FilterState { get { return ComUICtrl.GetArray(FilterKey, DefaultFilter); } }
    public int[] TaxisState { get { return ComUICtrl.GetArray(TaxisKey, DefaultTaxis); } }

    public abstract Predicate<T> GetFilter();
    public abstract Comparison<T> GetComparer();

    public void SetFilterAndComparer()
    {
        iFilterAndTaxis.Filter = GetFilter();
        iFilterAndTaxis.Comparer = GetComparer();
    }

    /// <summary>
    /// Index of the first entry in state equal to selected, or 0.
    /// </summary>
    protected static int SelectedIndex(int[] state, int selected)
    {
        for (int i = 0; i < state.Length; i++)
        {
            if (state[i] == selected)
                return i;
        }
        return 0;
    }
}
