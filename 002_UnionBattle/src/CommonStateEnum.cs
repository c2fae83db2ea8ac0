/// <summary>
/// States of a two-state choice button.
/// </summary>
public enum CommonStateEnum
{
    NORMAL = 1,
    SELETE = 2,
}
