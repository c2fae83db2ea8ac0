using UnityEngine;

/// <summary>
/// 战斗消息
/// </summary>
public class MsgBattle
{
    public bool NotRevenge = true;

    public int Type;		//消息类型 0表示复仇提示消息，1表示劫掠战斗消息，2表示挑战战斗消息
	public int Novice;		//0表示不是第一次被挑战，1则表示是第一次被挑战，服务器第一次挑战的时候算，第二次再被挑战的时候不算，第一次有特殊效果
	public string Name;	    //挑战者的名字
	public int CityID;		//城的ID
	public int Gold;		//对手的金额
	public string Result;	//战斗的结果值，b 返回时表示失败，s 返回时表示成功
	public int Ambush;		//埋伏成功值，1表示对手成功，2表示对手失败
	public int Time;		//挑战时间，用于标识具体的挑战中的某一次挑战
	public int UserID;	    //挑战者的ID
	public string Content;	//消息内容

    /// <summary>
    /// Two battle messages are the same when both time and challenger ID match.
    /// </summary>
    public override bool Equals(object obj)
    {
        // The cast throws for objects of another type rather than returning false.
        MsgBattle msgBattle = (MsgBattle)obj;
        if (msgBattle != null && 
            msgBattle.Time == Time && 
            msgBattle.UserID == UserID)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
