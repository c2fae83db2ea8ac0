/*
 * Small records for daily tasks and a word-matching activity. WordsSet_Card ties the word's State
 * to its Turn.
 */
using System.Collections.Generic;

// 每日任务
public class MeiRiRenWu
{
	public int ID = 0;
	public int Num = 0;
}

public class WordsSet_Word
{
	public int ID = 0;
	public string Texture = null;
	public int State = 0;
}

public class WordsSet_Card
{
	public WordsSet_Word Word = new WordsSet_Word();
	public bagReward Reward = null;
	
	private int turn = 0;
	public int Turn
	{
		get { return turn; }
		// A zero value is ignored; any nonzero turn is stored and sets the word's State to 1,
		// which is never set back.
		set { if (value != 0) { turn = value; Word.State = 1; } }
	}
}

public class WordsMatch
{
	public Dictionary<int, Dictionary<int, int>> Condition = null;
	public bagReward Reward = null;
	public int Level = 0;
	public int State = 0;
	public string Descr = null;
}
