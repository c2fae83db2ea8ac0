/// <summary>
/// Kind of bar ImageProgressBar draws.
/// </summary>
public enum ProgressBarType
{
    horizontal,
    blue,
    red,
}
