/// <summary>
/// The page a recharge panel was opened from.
/// </summary>
public enum PageFromType
{
    Nothing,
    FromMeiRiRenWu,
}
