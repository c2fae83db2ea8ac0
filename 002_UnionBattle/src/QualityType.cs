/// <summary>
/// Card grades, white to red.
/// </summary>
public enum QualityType
{
    LV_WHITE = 1,
    LV_GREEN = 2,
    LV_BLUE = 3,
    LV_PURPLE = 4,
    LV_ORANGE = 5,
    LV_RED = 6,
}
