/*
 * One row in the union appointment list. It shows a post's rank icon, effect texts, unlock level,
 * holder name and portrait, and an appoint/change button. The creator sets UnlockLevel and
 * PostType; both call Start first so their UI fields exist before text is written. FillUIs
 * receives a UnionMember, or null for an empty post, and shows or hides the button depending on
 * the viewer's rights. A click checks the lock and rank rules and then hands the slot to the
 * parent UnionAppointPage. The scroll reset overrides tell the parent to re-enable parts of its
 * UI.
 */
using UnityEngine;

internal class UnionPostSlotItem : IUIListEffectItem
{
    private Goblin GB_Bg;

    private UnionAppointPage parent;
    /// <summary>
    /// fillUIs sets this to true on every fill, including an empty one; nothing shown here sets it
    /// back.
    /// </summary>
    public bool IsPosted = false;

    private bool isLocked;
    private UnionMember.PostType postType;
    private UnionMember member;
    private Goblin position;
    private SpriteText effect1;
    private SpriteText effect2;
    private SpriteText unLockLevel;
    private SpriteText name;
    private CardCommon card;
    private TexButton btn;

    public UnionPostSlotItem() { }

    /// <summary>
    /// Looks up the owning page from gameObject on first use and caches it.
    /// </summary>
    private UnionAppointPage Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<UnionAppointPage>(gameObject);
            }
            return parent;
        }
    }
    /// <summary>
    /// set this property when initializing
    /// </summary>
    public int UnlockLevel
    {
        set
        {
            // Locked only when the required level exceeds the union's level. Example: unlock 5 at
            // union level 3 adds the lock icon and text formatted with 5; at level 5 nothing is
            // drawn and isLocked stays false.
            isLocked = value > GameDataMng.UserInfo.Union.Level;
            if (isLocked)
            {
                // Start runs before card and unLockLevel are used, because they are only assigned
                // in CreateUIs.
                Start();
                Goblin.CreateSimple(card.transform, new Vector3(0, 0, -1), "CommonBtnUI/lock_icon", null, GBE_Anchor.MiddleCenter);
                unLockLevel.Text = string.Format(MLString.UnionPost_LockedLevel, value);
            }
        }
    }
    /// <summary>
    /// set this property when initializing
    /// </summary>
    public UnionMember.PostType PostType
    {
        get
        {
            return postType;
        }
        set
        {
            // An unknown post type only logs an error; postType and the texts keep their earlier
            // values.
            UnionPositionInfo info = UnionMember.GetPosition((int)value);
            if (info != null)
            {
                Start();
                postType = value;
                // Swaps the rank icon to "Union/Home/junxian_" plus the post's numeric value.
                Position = (int)value;
                effect1.Text = info.Effect1;
                // Effect2 is built from two color codes (RGB 183,248,119 and 224,81,81) and the
                // configured effect text.
                effect2.Text = string.Format(MLString.UnionPost_Effect, ComUICtrl.ColorTransform(183, 248, 119), ComUICtrl.ColorTransform(224, 81, 81), info.Effect2);
            }
            else MyDebug.LogError(string.Format("Config error: no such position of type {0}", postType));
        }
    }

    public UnionMember Member
    {
        get { return member; }
    }

    public override void Start2()
    {
        base.Start2();

        // The background sits at x = RightRange, and every row widget is parented to it, so moving
        // MoveObj moves the whole row.
        GB_Bg = Goblin.CreateSimple(this.transform, new Vector3(RightRange, 0f), "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);

        CreateUIs(GB_Bg.gameObject);
    }

    private int Position
    {
        set
        {
            position.SetCellTexture("Union/Home/junxian_" + value, 0, 0, 0.5f);
        }
    }

    protected override void CreateUIs(GameObject parent)
    {
        float effectX = -33.0766f;
        float levelY = 12.68964f;
        float levelX = 54.86632f;
        float effect1Y = 3.82756f;
        float effect2Y = -5.740616f;
        float depth = -1f;

        position = Goblin.CreateSimple(parent.transform, new Vector3(-46.2299f, 11.72076f, depth - 1f), "Union/Home/junxian_20", null, GBE_Anchor.MiddleCenter);
        effect1 = ComUICtrl.CreatText(parent, new Vector3(effectX, effect1Y, depth), "Effect1", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 96f, 0f, true);
        effect2 = ComUICtrl.CreatText(parent, new Vector3(effectX, effect2Y, depth), "Effect2", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        unLockLevel = ComUICtrl.CreatText(parent, new Vector3(levelX, levelY, depth), "UnLockLevel", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        name = ComUICtrl.CreatText(parent.gameObject, new Vector3(-26.80497f, levelY), "Name", MLString.UnionPost_Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // The portrait card is shrunk to about 0.81 and starts empty in silhouette mode.
        card = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-50.74603f, 0.7657318f, depth));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        card.IsSilhouette = true;
        card.JianYing = "Union/zhiwei";
        card.Init(null, false, false, false);

        btn = ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(43.53871f, -9.201233f, depth), btnCallback, "", "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        // Hidden until fillUIs decides whether the viewer may act on this post.
        btn.gameObject.SetActive(false);
    }

    public override bool FillUIs(object obj)
    {
 		// The cast throws on a non-null object that is not a UnionMember; null passes through as
 		// an empty post. The method always reports success.
 		fillUIs((UnionMember)obj);
        return true;
    }

    private void fillUIs(UnionMember member)
    {
        this.member = member;
        IsPosted = true;
        if (member == null)
        {
            name.Text = MLString.UnionPost_Empty;
            btn.Text = MLString.UnionPost_Appointed;
            card.Init(null, false, false, false);
        }
        else
        {
            name.Text = member.NickName;
            // A filled Vice post offers UnionPost_Demiss; any other filled post offers
            // UnionPost_Change.
            btn.Text = postType == UnionMember.PostType.Vice ? MLString.UnionPost_Demiss : MLString.UnionPost_Change;
            card.Init(member.MainCard, false, false, false);
        }
        UnionMember self = GameDataMng.UserInfo.Union.UnionMember;
        // The button is shown if the viewer CanDemise, or CanAppoint with a PLevel numerically
        // below this post's value. Example: PLevel 1 on post value 3 shows it, PLevel 3 hides it.
        // Locked slots keep a gray but enabled button, so a click still explains the lock.
        if (self.CanDemise || (self.CanAppoint && self.PLevel < (int)postType))
        {
            btn.gameObject.SetActive(true);
            if (isLocked) btn.SetGray();
            else btn.SetCommon();
            btn.controlIsEnabled = true;
        }
        else btn.gameObject.SetActive(false);
    }

    private void btnCallback()
    {
        if (isLocked)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f), null).SetData(MLString.UnionPost_Locked, 2.5f);
        }
        else
        {
            UnionMember self = GameDataMng.UserInfo.Union.UnionMember;
            // On a Vice post only a viewer whose PLevel equals Chief may act. On other posts the
            // viewer's PLevel must be below the post value. This differs from the visibility check
            // in fillUIs, so a visible button can still lead to the "limited" tip.
            if ((postType == UnionMember.PostType.Vice && self.PLevel != (int)UnionMember.PostType.Chief) || (postType != UnionMember.PostType.Vice && self.PLevel >= (int)postType))
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f), null).SetData(MLString.UnionPost_Limited, 2.5f);
            }
            else
            {
                // Hands this slot to the parent page, which carries on the appointment.
                Parent.PostPartDisabled(this);
            }
        }
    }

    protected override GameObject MoveObj
    {
        get { return GB_Bg.gameObject; }
    }

    protected override void ToLeftReset(UIScrollEffectList list)
    {
        // After the list resets from a left move, the parent re-enables its member part.
        Parent.MemberPartEnable();
    }
    protected override void Reset(UIScrollEffectList list)
    {
        // A plain reset stops the list's movement before the parent rechecks its buttons.
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }
}
