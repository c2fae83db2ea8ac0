/// <summary>
/// A player level's row of the game data (GameInfo.UserLevelExpMax): the experience that fills it.
/// </summary>
public class UserLevelExpMax_t
{
	public int ExpMax;
}
