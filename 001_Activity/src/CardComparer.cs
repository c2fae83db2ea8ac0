/*
 * Orders card IDs by a stat of the user's cards, captured at construction. Ascending when less is
 * true, descending otherwise.
 */
using System.Collections.Generic;

public class CardComparer : IComparer<int>
{
	private Dictionary<int, OneCardInfo> allCards = null;
	private string attrName = null;
	private bool less = false;
	public CardComparer(string attrName, bool less)
	{
		this.allCards = GameDataMng.UserInfo.cards;
		this.attrName = attrName;
		this.less = less;
	}
	
	private int getAttrNum(int id)
	{
		OneCardInfo cardInfo = allCards[id];
		// A null attribute name ranks by the sum of attack, defence and HP.
		if (attrName == null) return cardInfo.Attack + cardInfo.Defence + cardInfo.HP;
		if (attrName == "Attack") return cardInfo.Attack;
		if (attrName == "Defence") return cardInfo.Defence;
		if (attrName == "HP") return cardInfo.HP;
		// Integer division, so a sum of 250 with Soul 3 ranks as 83.
		if (attrName == "EryBudui") return (cardInfo.Attack + cardInfo.Defence + cardInfo.HP) / cardInfo.Soul;
		// An unknown name asserts, and every card then compares equal at 0.
		MyDebug.Assert(false, "Error attrName: " + attrName);
		return 0;
	}
	
	public int Compare(int x, int y)
	{
		int compareRet = Comparer<int>.Default.Compare(getAttrNum(x), getAttrNum(y));
		return less ? compareRet : -compareRet;
	}
}
