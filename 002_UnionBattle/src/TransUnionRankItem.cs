/*
 * Builds one row of the guild transport ranking. Start2 makes the background and CreateUIs places
 * the leader's card and five texts on it. FillUIs casts its argument to UnionTransRankInfo and
 * writes the guild's data into those controls, building them first if the row has not started.
 * MoveObj gives the base list item the background as the object it moves.
 */
using UnityEngine;

/// <summary>
/// One guild row of the transport ranking: the leader's card, guild name, leader, grain quality,
/// level and rank. FillUIs takes a UnionTransRankInfo.
/// </summary>
public class TransUnionRankItem : IUIListEffectItem
{
    Goblin gbBg;
    CardCommon imageCard;
    SpriteText unionName;
    SpriteText mainName;
    SpriteText score;
    SpriteText level;
    SpriteText rank;

    public override void Start2()
    {
        base.Start2();
        gbBg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
        CreateUIs(gbBg.gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        imageCard = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-46.5f, 1.5f, -1f));
        // The card is shrunk to 85% to fit the small row.
        imageCard.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
        unionName = ComUICtrl.CreatText(parent, new Vector3(-26.80497f, 12.68964f, -1f), "UnionName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        mainName = ComUICtrl.CreatText(parent, new Vector3(-30f, 3.82756f, -1f), "MainName", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        score = ComUICtrl.CreatText(parent, new Vector3(-30f, -5.740616f, -1f), "Score", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        level = ComUICtrl.CreatText(parent, new Vector3(43.22422f, 12.68964f, -1f), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        rank = ComUICtrl.CreatText(parent, new Vector3(43.22422f, -5.740616f, -1f), "Rank", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    public override bool FillUIs(object obj)
    {
        if (!m_started)
        {
            Start();
        }
        // The argument must be a UnionTransRankInfo; the cast throws for any other type.
        UnionTransRankInfo union = (UnionTransRankInfo)obj;
        // Colour code made from (93, 254, 56), put before the leader's name and the score value.
        string green = ComUICtrl.ColorTransform(93, 254, 56);
        imageCard.Init(union.CardID, false, false, false);
        unionName.Text = MLString.UnionRank_Name + union.Name;
        mainName.Text = MLString.UnionRank_Chairman + green + union.MainName;
        score.Text = string.Format(MLString.UnionTransport_ZiZhong_Common, green + union.Score);
        level.Text = string.Format(MLString.DENG_JI3, union.Level);
        rank.Text = string.Format(MLString.RANK2, union.Rank);
        // Always reports the row as filled.
        return true;
    }

    protected override GameObject MoveObj
    {
        get { return gbBg.gameObject; }
    }
}
