/// <summary>
/// Which point of a goblin's cell sits on the goblin's origin.
/// </summary>
public enum GBE_Anchor
{
    UpperLeft,
    UpperCenter,
    UpperRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    LowerLeft,
    LowerCenter,
    LowerRight,
}
