/*
 * Fills one row of a boss result list with a card head, name, level, attack count, damage, rank, a
 * crown for ranks up to 3 and a flag for the last attack. CreateUIs builds the widgets once from
 * Start2. FillUIs later writes one BigBossResultItemFormat record into them and inserts the green
 * colour code into the attack and damage formats.
 */
using UnityEngine;

public class UnionBossResultItemFormat
{
    public int ID;
    public int MainCardID;
    public string Name;
    public int Level;
    public int Damage;
    public int Rank;
    public int AttackNum;

    public int LastAttack;
}

public class UnionBossResultItem : IUIListEffectItem          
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
    /// Recomputed on each read from RGB 93, 254, 56, and passed as the first format argument for
    /// the attack count and damage.
    /// </summary>
    string colorGreen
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
        gbBg = Goblin.CreateSimple(parent.transform, Vector3.zero, "ListSource/liebiao_small");

        //头像
        card = ComUICtrl.CreateComponent<CardCommon>(gbBg.transform, new Vector3(-50.56438f, 0.7987518f, -1));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);

        //名字
        nameText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-26.80497f, 12.68964f, -1), "NameText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //等级
        levelText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(43.22422f, 12.68964f, -1), "LevelText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //攻击次数
        atkCntText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30, 3.82756f, -1), "AtkCntText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //伤害
        damageText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-30, -5.740616f, -1), "DamageText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //排名
        rankText = ComUICtrl.CreatText(gbBg.gameObject, new Vector3(-50.70309f, -13.71956f, 0), "RankText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //前三名皇冠
        crown = Goblin.CreateSimple(gbBg.transform, new Vector3(-42.41682f, 13.28202f, -2), "comm/1");
        crown.transform.localScale = new Vector3(0.769355f, 0.769355f, 1f);

        //迷雾围剿boss最后一击
        killFlag = Goblin.CreateSimple(gbBg.transform, new Vector3(43.5f, -5, -2), "BigBoss/kill_flag");
        killFlag.SetCellColor(Color.clear);
    }

    /// <summary>
    /// The cast expects a BigBossResultItemFormat, and any other object throws
    /// InvalidCastException; the fill itself always returns true.
    /// </summary>
    public override bool FillUIs(object obj)
    {
        return FillUIs((BigBossResultItemFormat)obj);
    }

    bool FillUIs(BigBossResultItemFormat msg)
    {
        card.Init(msg.MainCardID);

        nameText.Text = msg.Name;
        levelText.Text = string.Format(MLString.BigBoss_Result_LevelFormat, msg.Level);
        atkCntText.Text = string.Format(MLString.BigBoss_Result_AttackNumFormat, colorGreen, msg.AttackNum);
        damageText.Text = string.Format(MLString.BigBoss_Resutl_DamageFormat, colorGreen, msg.Damage);
        rankText.Text = string.Format(MLString.RANK2, msg.Rank);
        // Ranks up to 3 show the crown with the matching texture, so rank 2 loads comm/2; higher
        // ranks hide it by clearing its colour.
        if (msg.Rank <= 3)
        {
            crown.SetCellColor(Color.white);
            crown.SetCellTexture("comm/" + msg.Rank);
        }
        else
        {
            crown.SetCellColor(Color.clear);
        }

        killFlag.SetCellColor(msg.LastAttack == 1 ? Color.white : Color.clear);

        return true;
    }

    /// <summary>
    /// The background is the object the list effect moves, and every other widget of the row is its
    /// child.
    /// </summary>
    protected override GameObject MoveObj
    {
        get
        {
            return gbBg.gameObject;
        }
    }
}
