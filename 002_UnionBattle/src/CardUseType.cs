/// <summary>
/// Use states of a card that WuJiangSelectList compares UseStatus against.
/// </summary>
public enum CardUseType
{
    事件英雄,
}
