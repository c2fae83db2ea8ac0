/// <summary>
/// The sort dialog of the equipment lists (their "sort" button): the equipment filter-and-sort dialog.
/// </summary>
class SortEquipFilterAndTaxisPage : EquipFilterAndTaxisPage
{
}
