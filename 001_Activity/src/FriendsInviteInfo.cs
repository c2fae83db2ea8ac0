using UnityEngine;

/// <summary>
/// The values start at 1, so a default of 0 matches none of them.
/// </summary>
public enum FriendsInviteType
{
    IsInvite = 1,
    NotIsInvite = 2,
    Blont = 3,
};

/// <summary>
/// 推荐好友
/// </summary>
public class FriendsInviteInfo
{

    /// <summary>
    /// 好友ID
    /// </summary>
    public int UserID;

    /// <summary>
    /// 主卡ID
    /// </summary>
    public int MainCardID;

    /// <summary>
    /// 好用呢称
    /// </summary>
    public string NickName;

    /// <summary>
    /// 等级
    /// </summary>
    public int Level;

    /// <summary>
    /// 雄魂点
    /// </summary>
    public int Soul;

    /// <summary>
    /// 推荐标识
    /// </summary>
    public FriendsInviteType IsInvite;

    /// <summary>
    /// Vip
    /// </summary>
    public int Vip;
}
