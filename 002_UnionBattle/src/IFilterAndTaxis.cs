using System;

/// <summary>
/// A list that is filtered and sorted by what a FilterAndTaxisFactory sets.
/// </summary>
public interface IFilterAndTaxis<T>
{
    Predicate<T> Filter { get; set; }
    Comparison<T> Comparer { get; set; }
}
