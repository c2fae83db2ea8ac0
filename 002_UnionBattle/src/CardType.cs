/// <summary>
/// Size a card or equip picture is shown at: S is full size, M the small one.
/// </summary>
public enum CardType
{
    S,
    M,
}
