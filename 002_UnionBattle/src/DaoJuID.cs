/// <summary>
/// Item IDs (GameInfo.Item keys) that pages ask for by name.
/// </summary>
public enum DaoJuID
{
    Gold = 1,
    Energy = 4,
    JianDingShi = 5,
    YaoQingLing = 6,
    Gongxun = 7,
    Refresher = 8,
    Pro_4 = 10,
    JinBaoXiang = 11,
    YinBaoXiang = 12,
    TongBaoXiang = 13,
    JingJiStone = 19,
    QWStone = 20,
    LTStone = 21,
    RMBStone = 22,
}
