using UnityEngine;

/// <summary>
/// One row of the boss challenge ranking: the player's main card, name, level, VIP mark, points
/// and rank. BossRankPage puts the medal of ranks 1 to 3 on top.
/// </summary>
public class BossRankListItem : UIListItemContainer
{
    BossRankItemInfo info;

    /// <summary>
    /// Builds the row at once if it has not started yet.
    /// </summary>
    public void setItemInfo(BossRankItemInfo info)
    {
        this.info = info;
        if (!m_started)
        {
            Start();
        }
    }

    public override void Start2()
    {
        base.Start2();
        if (info == null)
        {
            return;
        }
        string green = ComUICtrl.ColorTransform(93, 254, 56);
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");

        CardCommon card = ComUICtrl.CreateComponent<CardCommon>(bg.transform, new Vector3(-50.56438f, 0.7987518f, -1f));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);
        card.Init(info.MainCardID, true, false, false);

        ComUICtrl.CreatText(bg.gameObject, new Vector3(-26.80497f, 12.68964f, -1), "NickName", info.NickName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(43.22422f, 12.68964f, -1), "Level", string.Format(MLString.DENG_JI3, info.Level), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-30, 3.82756f, -1), "Intergral", MLString.JI_FEN + green + " " + info.Intergral, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-30, -5.740616f, -1), "Rank", string.Format(MLString.RANK2, info.Rank), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.createVipMarker(info.Vip, new Vector3(43.22422f, -5.740616f, -1), bg.transform);
    }
}
