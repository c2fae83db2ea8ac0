using UnityEngine;

/// <summary>
/// The type of friend notification shown in a toast.
/// </summary>
public enum ToastType
{
    None,
    Present_Give,
    Present_Get,
    Ask,
    JingYan,
    SpecialBx,
};

/// <summary>
/// 好友信息
/// </summary>
public class FriendInfo : IItemFriendInfo
{
    /// <summary>
    /// 亲密度
    /// </summary>
    public int Intimacy { get; set; }

    /// <summary>
    /// 好友ID
    /// </summary>
    public int FriendID;

    /// <summary>
    /// 主卡ID
    /// </summary>
    public int MainCardID { get; set; }

    /// <summary>
    /// 好友昵称
    /// </summary>
    public string NickName { get; set; }

    /// <summary>
    /// 好友等级
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    /// 好友武运
    /// </summary>
    public int Soul { get; set; }

    /// <summary>
    /// 开通好友VIP等级
    /// </summary>
    public int Vip { get; set; }
    /// <summary>
    /// 消息类型
    /// </summary>
    public ToastType Toast;
    /// <summary>
    /// 礼品ID
    /// </summary>
    public int Present;
    /// <summary>
    /// 危险性
    /// </summary>
    public int harm;
};
