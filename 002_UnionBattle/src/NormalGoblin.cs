/// <summary>
/// The plain goblin that Goblin.Create and Goblin.CreateSimple put on an object.
/// </summary>
public class NormalGoblin : Goblin
{
}
