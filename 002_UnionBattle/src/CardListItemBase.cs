/// <summary>
/// A list row that shows one card; CardItemComparer sorts rows by its cardInfo.
/// </summary>
public class CardListItemBase : UIListItemContainer
{
    public OneCardInfo cardInfo;
}
