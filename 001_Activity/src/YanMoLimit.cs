/// <summary>
/// Polishing at one equipment grade: potential each stone adds and how many stones one item takes.
/// </summary>
public class YanMoLimit
{
    public int addQL;
    public int useMax;
}
