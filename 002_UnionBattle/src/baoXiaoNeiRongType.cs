/// <summary>
/// What one entry of a BaoXiang (reward box) holds.
/// </summary>
public enum baoXiaoNeiRongType
{
    TongQian,
    DaoJu,
    YuanBao,
    VIP,
    ZhanGong,
    GongXian,
    Bomb,
}
