/*
 * Shows a boss battle result page: Init stores a ResultConfig, and Start then uses it to build a
 * header and a scrolling rank list. The header shows the duration, the player's rank and the
 * reward text. The list gets one VisualBossResultItem row for each RankList entry. Each row builds
 * its widgets under one background in CreateUIs, which runs from Start2. FillUIs then copies one
 * VisualBossResultItemFormat record into those widgets, shows a crown for ranks up to 3, and shows
 * a kill flag when LastAttack is 1.
 */
using System.Collections.Generic;
using UnityEngine;

internal class VisualBossResultItem : IUIListEffectItem
{
    private Goblin gbBg;
    private CardCommon card;
    private SpriteText nameText;
    private SpriteText levelText;
    private SpriteText atkCntText;
    private SpriteText damageText;
    private SpriteText rankText;

    private Goblin crown;
    private Goblin killFlag;

    /// <summary>
    /// Color string from ComUICtrl.ColorTransform for RGB (93, 254, 56), passed as argument {0} to
    /// the attack count and damage format strings; it is rebuilt on every read.
    /// </summary>
    private string colorGreen
    {
        get
        {
            return ComUICtrl.ColorTransform(93, 254, 56);
        }
    }
    

    public override void Start2()
    {
        base.Start2();
        CreateUIs(gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        // Every other widget is a child of gbBg, so moving gbBg through MoveObj moves the whole
        // row.
        gbBg = Goblin.CreateSimple(parent.transform, Vector3.zero, "ListSource/liebiao_small");
        card = ComUICtrl.CreateComponent<CardCommon>(gbBg.transform, new Vector3(-50.56438f, 0.7987518f, -1f));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);

        nameText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-26.80497f, 12.68964f, -1f), "NameText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f);
        levelText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(43.22422f, 12.68964f, -1f), "LevelText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f);
        atkCntText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30f, 3.82756f, -1f), "AtkCntText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f);
        damageText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30f, -5.740616f, -1f), "DamageText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f);
        // The two-argument Vector3 leaves z at 0, while the other texts use -1.
        rankText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-50.70309f, -13.71956f), "RankText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f);

        // Starts with the "comm/1" texture; FillUIs sets the texture and color for each row.
        crown = Goblin.CreateSimple(gbBg.transform, new Vector3(-42.41682f, 13.28202f, -2f), "comm/1");
        crown.transform.localScale = new Vector3(0.769355f, 0.769355f, 1f);

        killFlag = Goblin.CreateSimple(gbBg.transform, new Vector3(43.5f, -5f, -2f), "BigBoss/kill_flag");
        // Hidden by a clear color rather than by deactivation, so FillUIs only needs to change the
        // color to show it.
        killFlag.SetCellColor(Color.clear, 0);
    }

    /// <summary>
    /// Casts with `as`, so an object of any other type reaches the typed overload as null.
    /// </summary>
    public override bool FillUIs(object obj)
    {
        return FillUIs(obj as VisualBossResultItemFormat);
    }

    /// <summary>
    /// Always returns true once the widgets are written.
    /// </summary>
    bool FillUIs(VisualBossResultItemFormat msg)
    {
        this.card.Init(msg.MainCardID, true, false, false);
        nameText.Text = msg.Name;
        levelText.Text = string.Format(MLString.BigBoss_Result_LevelFormat, msg.Level);
        atkCntText.Text = string.Format(MLString.BigBoss_Result_AttackNumFormat, colorGreen, msg.AttackNum);
        damageText.Text = string.Format(MLString.BigBoss_Resutl_DamageFormat, colorGreen, msg.Damage);
        this.rankText.Text = string.Format(MLString.RANK2, msg.Rank);

        // 名次
        if (msg.Rank <= 3)
        {
            // Ranks up to 3 get a visible crown whose texture path comes from the rank; for
            // example, rank 2 loads "comm/2", while rank 4 or higher hides the crown with a clear
            // color.
            this.crown.SetCellColor(Color.white, 0);
            crown.SetCellTexture("comm/" + msg.Rank);
        }
        else
        {
            crown.SetCellColor(Color.clear, 0);
        }

        // LastAttack equal to 1 shows the flag; any other value hides it.
        killFlag.SetCellColor(msg.LastAttack == 1 ? Color.white : Color.clear, 0);
        return true;
    }

    protected override GameObject MoveObj { get { return gbBg.gameObject; } }
}

class VisualBossResultPanel : PageBase
{
    // Top: 默认最上面
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// Set by Init and read in Start, so Init must run before Start.
    /// </summary>
    ResultConfig resultInfo;

    /// <summary>
    /// MyRank and Duration fill the header format, Reward supplies the detail text through GetCnt2,
    /// and RankList supplies one row per entry.
    /// </summary>
    public class ResultConfig
    {
        public int MyRank;
        public int Duration;
        public bagReward Reward;

        public Dictionary<int, VisualBossResultItemFormat> RankList;

        public string result;       
    }

    public void Init(ResultConfig resultInfo)
    {
        this.resultInfo = resultInfo;
    }

    public override void Start()
    {
        base.Start();
        CreateTop(gameObject);
        ShowRankList();
    }

    void CreateTop(GameObject parent)
    {
        Goblin gbFrame = Goblin.Create(parent.transform, "Frame", new Vector3(0, 62.34766f, -220f), gbd_comm.EmptyFrame);
        Goblin.CreateSimple(gbFrame.transform, new Vector3(0, 15, -1), "BigBoss/zandoujiesu");

        SpriteText rank = ComUICtrl.CreatText(gbFrame.gameObject, new Vector3(0, 0.6f, -1), 
                "Rank", string.Format(MLString.VisualBoss_ResultFormat, resultInfo.Duration, resultInfo.MyRank));
        
        ComUICtrl.CreatText(rank.gameObject, new Vector3(0, -8f, -1), 
            "Title", MLString.BigBoss_Result_TotalGet);

        // The x position is minus half of the rank text's boundary width, which ties the detail's
        // left-anchored start to that text's width.
        ComUICtrl.CreatText(rank.gameObject, new Vector3(-rank.boundary.x/2, -19.5f, -1), 
            "Detail", resultInfo.Reward.GetCnt2(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
    }

    void ShowRankList()
    {
        UIScrollEffectList list = CreateScrollEffectList<UIScrollEffectList>(34.4f, 
            BG_Botton_Y / UIManager.ScreenPos2LocalPos, "RankList", 399.9f, true, 0.4f);
        // Rows follow Dictionary enumeration order, not key order; each row is created without a
        // parent and added to the list before FillUIs writes its data.
        foreach (var item in resultInfo.RankList)
        {
            VisualBossResultItem listItem = ComUICtrl.CreateComponent<VisualBossResultItem>(null, Vector3.zero);
            list.AddItem(listItem);
            listItem.FillUIs(item.Value);
        }
        // The slide-in starts only after every row has been added.
        list.MoveFromRight(0.1f, 0.5f);
    }
}
