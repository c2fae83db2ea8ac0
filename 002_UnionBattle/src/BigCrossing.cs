/// <summary>
/// A chapter of the campaign map: its name, the level that opens it and the equipment it gives.
/// </summary>
public class BigCrossing
{
    public string Name;
    public int UnlockLevel;
    public int EquipID;
}
