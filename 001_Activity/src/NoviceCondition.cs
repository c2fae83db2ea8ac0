/// <summary>
/// One newcomer task: its name and its kind (NoviceType).
/// </summary>
public class NoviceCondition
{
    public int Type;
    public string Name;
}
