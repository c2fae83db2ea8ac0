/// <summary>
/// What a friend list row shows of a player.
/// </summary>
public interface IItemFriendInfo
{
    int Intimacy { get; set; }
    int MainCardID { get; set; }
    string NickName { get; set; }
    int Level { get; set; }
    int Soul { get; set; }
    int Vip { get; set; }
}
