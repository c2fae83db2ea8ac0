/// <summary>
/// Stores two integer counts, Amount and Ambush, with no logic of its own.
/// </summary>
public class treasureScrapInfo
{
	public int Amount;

	public int Ambush;

	public treasureScrapInfo()
	{
	}
}
