/// <summary>
/// A row of UIEffectList that slides in or out.
/// </summary>
public interface IUIEffectList
{
    bool IsStop { get; set; }
    void MoveToLeft(float delay);
    void MoveToRight(float delay);
    void MoveFromLeft(float delay);
    void MoveFromRight(float delay);
}
