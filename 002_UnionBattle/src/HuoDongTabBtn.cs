/// <summary>
/// One tab of the activity page's tab list: the list item that holds the tab's state button.
/// </summary>
public class HuoDongTabBtn : UIListItemContainer
{
    public TexStateButton TexStateButton;
}
