// The player as the main page shows them.
public class cMainPlayerInfo
{
	public static readonly cMainPlayerInfo Inst = new cMainPlayerInfo();

	// Combat power: HP + attack + defence over the cards in the line-up, as FightResultMeths rates a side.
	public int zhanLi
	{
		get
		{
			int num = 0;
			foreach (OneCardInfo card in GameDataMng.UserInfo.usedCards)
			{
				num += card.HP + card.Attack + card.Defence;
			}
			return num;
		}
	}
}
