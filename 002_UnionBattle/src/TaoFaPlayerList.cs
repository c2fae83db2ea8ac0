using System.Collections.Generic;

/// <summary>
/// Reply of the personal battle (punitive expedition) player list, handed whole to GeRenZhanPage: the players
/// that can be attacked, by their place in the list.
/// </summary>
public class TaoFaPlayerList
{
	public class PlayerInfo
	{
		public int ID;
		public string NickName;
		public int Level;
		public int MainCardID;
	}

	public Dictionary<int, PlayerInfo> UserList;
}
