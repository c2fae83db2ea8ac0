/*
 * A row of the ranking list. CreateUIs builds the background, card, text fields, crown and kill
 * marker once, and FillUIs writes one BigBossResultItemFormat into them. The object overload casts
 * its argument, so callers must pass that type. The crown and kill marker are hidden by setting
 * their color to clear rather than by removing them, so the same widgets can show any row.
 */
using UnityEngine;

#region 排名列表显示
class BigBossResultItem : IUIListEffectItem
{
    Goblin gbBg;
    CardCommon card;
    SpriteText nameText;
    SpriteText levelText;
    SpriteText atkCntText;
    SpriteText damageText;
    SpriteText rankText;
    Goblin crown;
    Goblin killFlag;

    /// <summary>
    /// A new color code string is built on every read.
    /// </summary>
    private string colorGreen { get { return ComUICtrl.ColorTransform(93, 254, 56); } }

    public override void Start2()
    {
        base.Start2();
        // The widgets are created here, so FillUIs needs Start2 to have run first or its fields
        // are null.
        CreateUIs(gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        gbBg = Goblin.CreateSimple(parent.transform, Vector3.zero, "ListSource/liebiao_small");

        // The card is scaled to 0.8088 so it fits the smaller row background.
        card = ComUICtrl.CreateComponent<CardCommon>(gbBg.transform, new Vector3(-50.56438f, 0.7987518f, -1f));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);

        nameText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-26.80497f, 12.68964f, -1), "NameText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        levelText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(43.22422f, 12.68964f, -1), "LevelText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        atkCntText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30, 3.82756f, -1), "AtkCntText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        damageText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30, -5.740616f, -1), "DamageText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        rankText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-50.70309f, -13.71956f), "RankText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        // Starts with texture comm/1. FillUIs changes its texture and visibility by rank.
        crown = Goblin.CreateSimple(gbBg.transform, new Vector3(-42.41682f, 13.28202f, -2), "comm/1");
        crown.transform.localScale = new Vector3(0.769355f, 0.769355f, 1);

        //对boss造成伤害的最后攻击
        killFlag = Goblin.CreateSimple(gbBg.transform, new Vector3(43.5f, -5f, -2f), "BigBoss/kill_flag");
        // Hidden until FillUIs finds LastAttack equal to 1.
        killFlag.SetCellColor(Color.clear, 0, 0);
    }

    public override bool FillUIs(object obj)
    {
        return FillUIs((BigBossResultItemFormat)obj);
    }

    bool FillUIs(BigBossResultItemFormat msg)
    {
        card.Init(msg.MainCardID);
        nameText.Text = msg.Name;
        levelText.Text = string.Format(MLString.BigBoss_Result_LevelFormat, msg.Level);
        // The format receives the green color code as argument 0 and the value as argument 1. The
        // damage line works the same way.
        atkCntText.Text = string.Format(MLString.BigBoss_Result_AttackNumFormat, colorGreen, msg.AttackNum);
        damageText.Text = string.Format(MLString.BigBoss_Resutl_DamageFormat, colorGreen, msg.Damage);
        rankText.Text = string.Format(MLString.RANK2, msg.Rank);
        // Ranks of 3 or less show the crown with texture "comm/" plus the rank, so rank 2 loads
        // comm/2. Higher ranks hide it.
        if (msg.Rank <= 3)
        {
            crown.SetCellColor(Color.white, 0, 0);
            crown.SetCellTexture("comm/" + msg.Rank, 0, 0, 0.5f);
        }
        else
        {
            crown.SetCellColor(Color.clear, 0, 0);
        }

        // Only a value of 1 shows the marker. Any other value hides it.
        killFlag.SetCellColor(msg.LastAttack == 1 ? Color.white : Color.clear, 0, 0);
        return true;
    }


    /// <summary>
    /// The object that the list effect moves, which is the row background with everything on it.
    /// </summary>
    protected override GameObject MoveObj { get { return gbBg.gameObject; } }
}
#endregion
