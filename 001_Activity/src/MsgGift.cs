using UnityEngine;

/// <summary>
/// 礼品消息（好友邀请，体力，门客碎片，历史卡），MsgShaoDang扫荡小喇叭
/// </summary>
public class MsgGift
{
    public MsgGift() { }

    /// <summary>
    /// Copies every field into a new instance, so changes to the copy leave the source unchanged.
    /// </summary>
    public MsgGift(MsgGift msgGift)
    {
        ID = msgGift.ID;
        Type = msgGift.Type;
        Name = msgGift.Name;
        Vip = msgGift.Vip;
        Content = msgGift.Content;
        Params = msgGift.Params;
        Time = msgGift.Time;
    }

    public int ID;			//玩家ID
	public int Type;		//消息类型0表示公告，1表示私人消息，2表示赠送体力 3.赠送门客碎片 4.赠送历史卡牌 6.扫荡小喇叭
	public string Name;		//玩家昵称
	public int Vip;			//Vip等级
	public string Content;	//消息内容
    public int Params;      //数值，消息Type为4代表获得历史卡牌时候，为此值表示获得历史卡的全局ID.
	public int Time;		//发送消息时候的时间 
}
