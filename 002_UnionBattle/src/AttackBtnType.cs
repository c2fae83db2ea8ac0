/// <summary>
/// What a boss-fight button does: attack the boss or buy an attack buff.
/// </summary>
public enum AttackBtnType
{
    Attack = 0,
    Buff = 1,
}
