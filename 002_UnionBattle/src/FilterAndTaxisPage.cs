/*
 * Subclasses build the buttons from FilterArray and TaxisArray and keep them in FilterBtns and
 * TaxisBtns. DetermineFilterState and DetermineTaxisState save every button's current state, in
 * list order, under the factory's keys. The factory's FilterState and TaxisState read those saved
 * states back.
 */
using System.Collections.Generic;

/// <summary>
/// Base of the filter-and-sort dialogs: the filter and sort buttons, and saving their states
/// under the factory's keys.
/// </summary>
public abstract class FilterAndTaxisPage<T> : PageBase
{
    protected FilterAndTaxisFactory<T> FilterAndTaxisFactory;
    protected List<StateButton> FilterBtns = new List<StateButton>();
    protected List<StateButton> TaxisBtns = new List<StateButton>();

    protected abstract string[] FilterArray { get; }
    protected abstract string[] TaxisArray { get; }
    protected abstract void CreateFilterBtns(string[] array);
    protected abstract void CreateTaxisBtns(string[] array);

    protected void DetermineFilterState(List<StateButton> btns)
    {
        ComUICtrl.SaveArray(FilterAndTaxisFactory.FilterKey, GetStates(btns));
    }

    protected void DetermineTaxisState(List<StateButton> btns)
    {
        ComUICtrl.SaveArray(FilterAndTaxisFactory.TaxisKey, GetStates(btns));
    }

    private static int[] GetStates(List<StateButton> btns)
    {
        // Gives one entry per button, so the list order must match what the factory reads: for
        // equipment, entry 0 is the filter for Grade 0.
        int[] states = new int[btns.Count];
        for (int i = 0; i < btns.Count; i++)
            states[i] = btns[i].getState();
        return states;
    }
}
