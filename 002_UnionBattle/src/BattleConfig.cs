using System.Collections.Generic;

// A second shape of BattleCardPosition and BattleAnimation; BattleField reads the ones in their own files.
#if false
public class BattleCardPosition
{
    public string CID;
    public int Level;
    public int Attack;
    public int Defense;
    public int HP;
}

public class BattleAnimation
{
    public string AnimationName;
    public float x;
    public float y;
    public float z;
    public int delay;
    public bool isPlay;
};
#endif


/// <summary>
/// Battle setup data: both sides' cards, frames per round and animation entries grouped by name and
/// keyed by int.
/// </summary>
public class BattleConfig
{
    public BattleCardPosition[] Attacker;
    public BattleCardPosition[] Defender;
    public int FramePerRound;
    public Dictionary<string, Dictionary<int, BattleAnimation>> BattleAnimationsList;
}
