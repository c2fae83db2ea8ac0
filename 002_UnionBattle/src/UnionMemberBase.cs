/*
 * Base row for union member lists. It builds a member card with a rank icon, the name, level,
 * today and total points, the last login time and a hidden button, then fills them from a
 * UnionMember. Subclasses can change the fill through the virtual fillUIs. They react to the
 * button and the card head through the empty virtual btnCallback and OnButtonHeadCallback. Each
 * fill overwrites every field and rebuilds the name blink background, so a row can be refilled
 * with another member.
 */
using System;
using UnityEngine;

internal class UnionMemberBase : IUIListEffectItem
{
    /// <summary>
    /// Layout coordinates shared with subclasses. x_1 and x_3 are the left and right columns, y_1
    /// to y_3 are the three rows from the top, and z is the depth of every element.
    /// </summary>
    protected float x_1 = -30f;

    protected float x_2 = 9.742464f;

    protected float x_3 = 54.86632f;

    protected float y_1 = 12.68964f;

    protected float y_2 = 3.82756f;

    protected float y_3 = -5.740616f;

    protected float z = -5f;

    protected UnionMember member;

    protected Goblin GB_Bg;

    protected SpriteText name;

    protected SpriteText level;

    protected SpriteText today;

    protected SpriteText total;

    protected SpriteText login;

    protected Goblin postIcon;

    protected CardCommon card;

    protected TexButton btn;

    private GameObject mNameBlinkObj;

    /// <summary>
    /// Color tag prefix placed before point values, so only the number is green.
    /// </summary>
    protected string colorGreen
    {
        get
        {
            return ComUICtrl.ColorTransform(93, 254, 56);
        }
    }

    public override void Start2()
    {
        base.Start2();
        this.GB_Bg = Goblin.CreateSimple(base.transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
        this.CreateUIs(this.GB_Bg.gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        this.card = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-50.74603f, 0.7657318f, this.z));
        // Until the first fill, the card shows an empty silhouette.
        this.card.IsSilhouette = true;
        this.card.Init(null, false, false, false);
        this.card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        // Tapping the card head calls OnButtonHeadCallback, which does nothing unless a subclass
        // overrides it.
        this.card.HeadAct = new Action(this.OnButtonHeadCallback);
        // The rank icon starts with a fixed texture and switches to the member's PLevel on fill.
        this.postIcon = Goblin.CreateSimple(this.card.transform, new Vector3(7.223022f, 13.8888f, -2f), "Union/Home/junxian_20", null, GBE_Anchor.MiddleCenter);
        this.name = ComUICtrl.CreatText(parent, new Vector3(-26.80497f, this.y_1, this.z), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.level = ComUICtrl.CreatText(parent, new Vector3(43.40214f, this.y_1, this.z), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.today = ComUICtrl.CreatText(parent, new Vector3(this.x_1, this.y_2, this.z), "Today", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.total = ComUICtrl.CreatText(parent, new Vector3(this.x_3, this.y_2, this.z), "Total", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.login = ComUICtrl.CreatText(parent, new Vector3(this.x_1, this.y_3, this.z), "Member", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.btn = ComUICtrl.CreateTexButton(parent, new Vector3(43.53871f, -9.201233f, this.z), new Action(this.btnCallback), string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        // The button is created inactive and with no label.
        this.btn.gameObject.SetActive(false);
    }

    public override bool FillUIs(object obj)
    {
        this.fillUIs((UnionMember)obj);
        return true;
    }

    protected virtual void fillUIs(UnionMember member)
    {
        // A null member is reported by the assertion, but the lines after it still read member
        // fields.
        MyDebug.Assert(!(member == null), "Assert error!");
        this.member = member;
        this.name.Text = member.NickName;
        this.level.Text = string.Format(MLString.DENG_JI3, member.Level);
        this.today.Text = string.Format(MLString.UnionMember_Today, this.colorGreen + member.PeriodPoint);
        this.total.Text = string.Format(MLString.UnionMember_Total, this.colorGreen + member.UnionScore);
        // The [#ffff00] tag colors the login time yellow.
        this.login.Text = "[#ffff00]" + ChangeTimeForm.SetTimeInfo_CS(member.OfflineTime);
        // The texture name is the prefix plus PLevel, so each post level needs a matching texture.
        this.postIcon.SetCellTexture("Union/Home/junxian_" + member.PLevel, 0, 0, 0.5f);
        this.card.Init(member.MainCard, true, false, false);
        // The blink background is rebuilt on each fill so it follows the current member's Vip
        // and name width when the row is reused.
        if (null != mNameBlinkObj)
        {
            UnityEngine.Object.Destroy(mNameBlinkObj);
        }
        // Placed at half the name's boundary width, with a style chosen by member.Vip.
        mNameBlinkObj = ComUICtrl.createTextBlinkBg(name.gameObject, new Vector3(name.boundary.x/2, 0 , 0), member.Vip);
    }

    protected virtual void btnCallback()
    {
    }

    protected override GameObject MoveObj
    {
        get
        {
            return this.GB_Bg.gameObject;
        }
    }

    protected virtual void OnButtonHeadCallback()
    {
    }
}
