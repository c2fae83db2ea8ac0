/// <summary>
/// Reply of userFriends/getFriendsInfo: the looked-up player.
/// </summary>
public class LookPlayerInfoMsg
{
    public FriendInfo result;
}
