/// <summary>
/// A row of UIScrollEffectList that slides in or out.
/// </summary>
public interface IUIListEffect
{
    bool IsStop { get; set; }
    void MoveToLeft(float delay);
    void MoveToRight(float delay);
    void MoveFromLeft(float delay);
    void MoveFromRight(float delay);
}
