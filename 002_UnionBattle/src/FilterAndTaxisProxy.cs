using System;
using System.Collections.Generic;

/// <summary>
/// A list page that keeps its filter and sort order and picks the entries to list.
/// </summary>
public abstract class FilterAndTaxisProxy<T> : PageBase, IFilterAndTaxis<T>
{
    private Predicate<T> filter;
    private Comparison<T> comparer;

    public virtual Predicate<T> Filter
    {
        get { return filter; }
        set { filter = value; }
    }

    public virtual Comparison<T> Comparer
    {
        get { return comparer; }
        set { comparer = value; }
    }

    /// <summary>
    /// True leaves the entry out of the list.
    /// </summary>
    protected virtual bool OtherFilterCondition(T info)
    {
        return false;
    }

    public List<T> GetValidList(Dictionary<int, T> all)
    {
        List<T> list = new List<T>();
        if (all == null)
            return list;
        foreach (T info in all.Values)
        {
            if ((Filter == null || Filter(info)) && !OtherFilterCondition(info))
                list.Add(info);
        }
        return list;
    }
}
