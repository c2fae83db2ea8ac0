/*
 * A scroll list row for one card. It shows a portrait through CardCommon, a faction icon, name,
 * level, attack, defence and HP including favor bonuses, the first skill, a repeat count, and a
 * seat icon chosen from UseStatus. aAwake builds every control on a background sprite. Start2 and
 * an Init after start both call UpdateCtrl, which fills the controls from cardInfo or blanks them
 * when it is null. Tapping the portrait opens a CardInfoPage for the card when HeadBtnEnabled
 * allows it.
 */
using System;
using UnityEngine;

/// <summary>
/// 武将列表条目控件 武将列表条目控件
/// </summary>
public class WuJiangNodeBase : UIEffectListItem
{
    #region 私有成员
    /// <summary>
    /// Layout constants: x_1 to x_3 are columns, y_1 to y_3 are rows and z is depth. aAwake changes
    /// x_2 for English before any control uses it.
    /// </summary>
    protected Vector3 scale = new Vector3(1.2f, 1.2f, 1f);
    protected float x_1 = -30, x_2 = 9.742464f, x_3 = 32.62605f,
        y_Start = 12, y_Dis = 9, y_1 = 12.68964f, y_2 = 3.82756f, y_3 = -5.740616f, z = -1;

    protected OneCardInfo cardInfo;
    protected CardCommon m_MainGard;

    protected AsyncTextureSprite siteIco;

    protected GoblinButton imageBtn;
    protected Action imageCallback;
    protected Goblin zhenYing;
    protected SpriteText name, level, gong, fang, xue, ji, repeatnum;
    protected WuJiangNodeProxyBase m_Proxy;

    public OneCardInfo CardInfo { get { return cardInfo; } }
    public CardCommon MainGard { get { return m_MainGard; } }
    public GoblinButton ImageBtn { get { return imageBtn; } }
    public bool HeadBtnEnabled = true;


    /// <summary>
    /// Null here; subclasses override it to pass a lock action to the CardInfoPage opened from the
    /// portrait.
    /// </summary>
    protected virtual Action LockAction
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Lets callers read or replace the skill label; UpdateCtrl writes to whichever label ji holds
    /// at the time.
    /// </summary>
    public SpriteText SpecialAttr
    {
        get { return ji; }
        set { ji = value; }
    }
    #endregion

    #region 成员方法

    public void Init(OneCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;

        // Before the row has started, Start is called instead of UpdateCtrl.
        if (m_started)
        {
            UpdateCtrl();
        }
        else
        {
            Start();
        }
    }

    public override void aAwake()
    {
        base.aAwake();

        // The English x_2 of 14 shifts the level and defence labels, which are positioned from
        // x_2.
        if (GameConfig.Language == LanguageType.EN) { x_2 = 14; }

        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");

        m_MainGard = ComUICtrl.CreateComponent<CardCommon>(GB_Bg.transform, new Vector3(-50.74603f, 0.7657318f, z));
		m_MainGard.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        // A press on the portrait goes to HeadBtnCallback.
        m_MainGard.HeadAct = HeadBtnCallback;

        siteIco = ComUICtrl.CreateAsyncTextureSprite(GB_Bg.gameObject, new Vector3(-46.90494f, 11.72076f, z-1), null);

        zhenYing = Goblin.CreateSimple(GB_Bg.transform, new Vector3(x_1 - 1.42433f, y_1, z), "ListSource/shu");
        name = ComUICtrl.CreatText(zhenYing.gameObject, new Vector3(9.258141f, 0, 0),
            "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left);
        level = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_2 + 13.49875f, y_1, z),
            "DengJi", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);
        gong = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_2, z),
            "GongJi", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left);
        fang = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_2, y_2, z),
            "FangYu", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);
        xue = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_3, y_2, z),
            "ShengMing", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left);
        FontSize fontItem = FontSize.BETWEEN;
        // English moves the level and HP labels and uses the smaller PETTY font for the skill and
        // repeat labels.
        if (GameConfig.Language == LanguageType.EN)
        {
            level.transform.localPosition = new Vector3(51.4409f, y_1, z);
            xue.transform.localPosition = new Vector3(43.8656f, y_2, z);
            fontItem = FontSize.PETTY;
        }
        ji = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_3, z),
            "JiNeng", string.Empty, Color.white, fontItem, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left);
        // Placed 27 left of and 20 below the skill label.
        repeatnum = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1 - 27, y_3 - 20, z),
            "number", string.Empty, Color.white, fontItem, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left);
    }

    public override void Start2()
    {
        base.Start2();
        UpdateCtrl();
    }

    /// <summary>
    /// 刷新界面控件
    /// </summary>
    protected virtual void UpdateCtrl()
    {
        string sprName = "comm/kuang_";

        // With no card the faction icon becomes transparent and each label shows only its caption.
        if (cardInfo == null)
        {
            zhenYing.SetCellColor(Color.clear);
            name.Text = string.Empty;
            level.Text = MLString.DENG_JI + ": ";
            gong.Text = MLString.GONG_1 + ": ";
            fang.Text = MLString.FANG_1 + ": ";
            xue.Text = MLString.XUE_1 + ": ";
            ji.Text = MLString.JI_E + ": ";
            sprName += 0;
        }
        else
        {
            var skillDesc = MLString.NOTHING;
            OneSkillInfo skillInfo = cardInfo.SkillInfo1;
            if (skillInfo != null)
            {
                // Example: a skill at level 3 with cap 10 shows as its name followed by (3/10).
                skillDesc = skillInfo.Name + string.Format("({0}/{1})", cardInfo.SkillLevel1, skillInfo.LevelCap);
            }


            // The ColorTransform result for RGB 93,254,56 is inserted between each caption and its
            // value.
            string number = ComUICtrl.ColorTransform(93, 254, 56);

            // Level and MaxLevel are shown plus one, so Level 0 with MaxLevel 59 fills DENG_JI2
            // with 1 and 60.
            var levelTxt = string.Format(MLString.DENG_JI2, cardInfo.Level + 1, cardInfo.MaxLevel + 1);
            

            if (zhenYing != null)
            {
                zhenYing.SetCellColor(Color.white);
                zhenYing.SetCellTexture("ListSource/" + cardInfo.ZhengYing);
            }

            name.Text = cardInfo.Name;
            level.Text = levelTxt;
            // Each shown stat is the base value plus favorAttributeAdd for the matching attribute
            // type.
            gong.Text = MLString.GONG_1 + number + " " + (cardInfo.Attack + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.AttackType));
            fang.Text = MLString.FANG_1 + number + " " + (cardInfo.Defence + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.DefenceType));
            xue.Text = MLString.XUE_1 + number + " " + (cardInfo.HP + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.HPType));
            ji.Text = MLString.JI_E + number + " " + skillDesc;
            repeatnum.Text = string.Empty;
            // Cleared first so a reused row does not keep an old count; a count is shown only when
            // repeatnum is nonzero.
            if (cardInfo.repeatnum != 0)
            {
                repeatnum.Text = MLString.KaCao_Num + " " + cardInfo.repeatnum.ToString();
            }

            // Same UseStatus split as the comparer: 1 shows ZhuJiang, 2 or more shows FuJiang, and
            // anything else clears the icon.
            if (cardInfo.UseStatus == 1)
            {
                siteIco.setDynamicTexture("comm/ZhuJiang");
            }
            else if (cardInfo.UseStatus >= 2)
            {
                siteIco.setDynamicTexture("comm/FuJiang");
            }
            else
            {
                siteIco.setDynamicTexture(null);
            }
        }

		// Runs for null and non-null cards alike, so the portrait always follows cardInfo.
		m_MainGard.Init(cardInfo, true, false, false);
    }
     
    /// <summary>
    /// Hides the base CreateItem; m_Proxy is set after Init has run.
    /// </summary>
    public new static WuJiangNodeBase CreateItem(OneCardInfo cardInfo, WuJiangNodeProxyBase cip)
    {
        var go = new GameObject("WuJiangItem");
        var c = go.AddComponent<WuJiangNodeBase>();

        c.Init(cardInfo);
        c.m_Proxy = cip;
        return c;
    }

    /// <summary>
    /// Here the proxy is stored before Init, so it is already set during the refresh.
    /// </summary>
    public void ApplyCardSetting(WuJiangNodeProxyBase cip)
    {
        m_Proxy = cip;
        Init(cip.CardInfo);
    }

    protected virtual void HeadBtnCallback()
    {
        // Does nothing when there is no card or when HeadBtnEnabled is false.
        if (cardInfo != null
            && HeadBtnEnabled)
        {
            var page = PagesRoot.CreatePage<CardInfoPage>(false);
            page.Init(cardInfo);
            page.LockAction = LockAction;
        }
    }
    #endregion
}
