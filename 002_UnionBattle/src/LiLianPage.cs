/*
 * Builds and runs a Unity page where the player picks a card and repeatedly trains it, paying
 * either with an item (cost type 1) or with yuanbao (cost type 2). Start restores the last chosen
 * card from user settings or shows a placeholder; the first ChooseCard call builds the full UI
 * once through Start2, and every choice refreshes texts, the exp bar, costs and the flag over one
 * of five enemy icons. A training press sends a web request whose reply animates bar progress, a
 * result particle and a floating "+N" that flies to the matching attribute row; attribute texts
 * refresh only when that tween ends. Each frame, Update re-checks affordability to gray the button
 * and auto-pick the payment mode, then drives the auto-training timer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LiLianPage : PageBase
{
    /// <summary>
    /// Currently chosen card; it must be set before Start2 runs, because DogsPanel calls SetFlag,
    /// which reads its enemy level.
    /// </summary>
    private OneCardInfo cardInfo;
    /// <summary>
    /// Placeholder shown until a card is chosen; ChooseCard destroys it.
    /// </summary>
    GameObject emptyObj;

    //初始数据
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Guards Start2 so the full UI is built only once, and keeps Update idle until then.
    /// </summary>
    bool mStarted = false;
    //头部
    ImageButton cardBtn;
    CardCommon cardImage;
    AsyncTextureSprite cardImg;
    AsyncTextureSprite cardBg;
    GameObject attrTextObj;
    SpriteText cardName;
    SpriteText liLianLevel;
    SpriteText liLianExp;
    ProChanged2 liLianExpBar;
    Goblin selectFlag;
    SpriteText mainAttrAtk;
    SpriteText mainAttrDef;
    SpriteText mainAttrHp;
    SpriteText addAttrAtk;
    SpriteText addAttrDef;
    SpriteText addAttrHp;
    SpriteText addAttrAtkMax;
    SpriteText addAttrDefMax;
    SpriteText addAttrHpMax;
    StateButton itemBtn;
    StateButton yuanBaoBtn;
    SpriteText itemCost;
    SpriteText yuanBaoCost;
    /// <summary>
    /// True when the player explicitly picked yuanbao, so Update's auto-selection does not switch
    /// back to the item while the item is still affordable.
    /// </summary>
    bool button_change = false;

    //金额显示部分
    SpriteText curLiLianShi;
    SpriteText curYuanBao;
    /// <summary>
    /// Cached item count, refreshed only by ResetMoneyPart; CheckLiLianCostEnough(1) compares
    /// against this cache rather than live data.
    /// </summary>
    int itemNum;

    TexButton liLianBtn;
    TexButton autoBtn;
    GameObject btnObj;
    /// <summary>
    /// False means Update should re-pick the payment button on its next frame; a manual button
    /// click sets it true so that choice is kept.
    /// </summary>
    bool _selectmode = false;

    //自动历练参数
    float timeDelta = 0;
    /// <summary>
    /// True while a training request is in flight; UpdateAuto waits on it so auto mode never
    /// overlaps requests.
    /// </summary>
    bool webRequestedFlag=false;

    bool autoStart = false;

    /// <summary>
    /// Set after the first yuanbao confirmation dialog in auto mode, so later auto rounds on this
    /// page spend yuanbao without asking.
    /// </summary>
    bool FirstTip;
    bool AutoStart
    {
        get
        {
            return autoStart;
        }
        set
        {
            // Assigns and tests in one step; turning auto on locks the manual training and payment
            // buttons, and turning it off unlocks them and clears the pending-request flag.
            if ((autoStart = value))
            {
                liLianBtn.controlIsEnabled = false;
                itemBtn.controlIsEnabled = false;
                yuanBaoBtn.controlIsEnabled = false;
                autoBtn.Text = MLString.LiLian_AutoCanceled;
            }
            else
            {
                webRequestedFlag = false;
                liLianBtn.controlIsEnabled = true;
                itemBtn.controlIsEnabled = true;
                yuanBaoBtn.controlIsEnabled = true;
                autoBtn.Text = MLString.LiLian_AutoSetting;
            }
        }
    }
    /// <summary>
    /// Remaining auto rounds; -1 means unlimited, but only the item path honours that, since the
    /// yuanbao path requires a count above 0.
    /// </summary>
    int autoTimesleft = -1;
    /// <summary>
    /// Seconds between auto attempts, counted from the end of the previous reply because the timer
    /// pauses while a request is pending.
    /// </summary>
    public float Timedelta = 2f;

    //motion 动效
    List<Goblin> dogs = new List<Goblin>();
    /// <summary>
    /// Holds the three bonus text objects in the order atk, def, hp, matching the index cases in
    /// GetAddValueChange and the server's AddAttrType.
    /// </summary>
    List<GameObject> addAttrs = new List<GameObject>();
    public Vector3 startPos;
    public Vector3 endPos;
    #region 动画参数配置
    public iTween.EaseType easeType = iTween.EaseType.easeInBack;
    public float easeTime = 0.7f;
    public Vector3 endOffset = new Vector3(0, 10);
    #endregion
    /// <summary>
    /// 历练用的卡牌缓存
    /// </summary>
    public const string PRE_LILIAN_CARD_TAG = "PreLiLianCardTag";

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.LiLian, MLString.QIU_ZHU,delegate()
                               {
            ComUICtrl.CreateDialogTip(gameObject, MLString.LiLian_Help, null, null);
        }, MLString.FAN_HUI, delegate()
                               {
            CreatePage<XunLianSelect>();
        }, FontSize.TITLE);

        // Reads the saved card ID with -1 as default; if that ID is not among the user's cards, or
        // maps to null, the empty placeholder is shown instead.
        int preCard = UserSetting.getCurUserSetting().GetInt(PRE_LILIAN_CARD_TAG, -1);
        if (GameDataMng.UserInfo.cards.TryGetValue(preCard, out cardInfo) && cardInfo != null)
        {
            ChooseCard(cardInfo);
        }
        else
        {
            CreateEmpty(gameObject);
        }
    }

    void CreateEmpty(GameObject parent)
    {
        //emptyObj
        emptyObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 13.5f, -1f), "EmptyObj");

        // Tapping the placeholder opens the same card picker as the card button does later.
        ImageButton btn = ComUICtrl.CreateImageButton(emptyObj, new Vector3(0f, 0f, -30f), "ZhuangBei/kuang", ImageBtnCallback, MLString.Select_WuJiang,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 36);
        btn.spriteText.transform.localPosition = new Vector3(0, -10, -1f);
        btn.spriteText.gameObject.AddComponent<BlinkSprite>();
        Goblin.CreateSimple(btn.transform, new Vector3(0, 0, -5), "MainPageInfo/icon_Add", null, GBE_Anchor.MiddleCenter);
        GameObject ps = UnityEngine.Object.Instantiate(Resources.Load("Particles/Electricity")) as GameObject;
        // The particle is configured only if the resource loaded and instantiated as a GameObject.
        if (ps != null)
        {
            ps.transform.parent = emptyObj.transform;
            ps.transform.localPosition = new Vector3(0, 0, 5);
            ParticleEmitter pe = ps.GetComponent<ParticleEmitter>();
            pe.rndVelocity = new Vector3(50f, 50f, 50f);
            pe.minSize = 2f;
            pe.maxSize = 10f;
            pe.useWorldSpace = false;
        }
    }

    void Start2()
    {
        // ChooseCard calls this on every selection, so later calls return at once and reuse the
        // existing widgets.
        if (mStarted)
        {
            return;
        }
        mStarted = true;
        // Build order matters: ShowAttr creates cardBtn, which ChooseCard uses right after this
        // returns, and CreateMoneyPart fills itemNum before CreateBtnPart checks costs.
        ShowAttr(gameObject);
        DogsPanel(gameObject);
        ShowAttrAdded(gameObject);
        CreateMoneyPart(gameObject);
        CreateBtnPart(gameObject);
    }
    private void ShowAttr(GameObject parent)
    {
        GameObject topObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 18.5f, 0f), "AttrObj");
        cardBtn = ComUICtrl.CreateImageButton(topObj, new Vector3(-38.5f, 49.2f,-1f), "ZhuangBei/kuang", ImageBtnCallback, MLString.Select_WuJiang, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 38);
        cardBtn.transform.localScale = new Vector3(0.8f, 0.8f, 1);

        //TextInfo
        float FrameTeX = -8f;
        float NameTexY = 60f;
        float BarLevelY = 49f;
        float ExpY = 38f;
        Goblin TextInfoFrame = Goblin.CreateSimple(topObj.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 440, 186), "Black", GBE_Anchor.MiddleCenter);
        TextInfoFrame.transform.localPosition = new Vector3(18.5f, 49.2f, 0f);
        TextInfoFrame.SetCellColor(new Color(0, 0, 0, 0.4f), 0, 0);
        TextInfoFrame.transform.localScale = new Vector3(1f, 0.84f, 1f);

        attrTextObj = ComUICtrl.CreateObj(topObj, new Vector3(-3.3f, 0f), "AttrTextObj");

        cardName = ComUICtrl.CreatText(attrTextObj, new Vector3(FrameTeX, NameTexY, -1), "EquipName",
                                         string.Empty);
        liLianLevel = ComUICtrl.CreatText(attrTextObj, new Vector3(FrameTeX, BarLevelY, -1), "XiLianLevelValue",
                                       string.Empty);
        liLianExp = ComUICtrl.CreatText(attrTextObj, new Vector3(43f, ExpY + 0.3f, -1), "XiLianExpValue",
                                     string.Empty);

        Goblin exbg = Goblin.CreateSimple(attrTextObj.transform, new Vector3(16f, ExpY, -1), "RenWu/bar_short", null, GBE_Anchor.MiddleCenter);
        ImageProgressBar exp = ComUICtrl.CreatUIProgressBarBtn(exbg.gameObject, new Vector3(0, 0, -1), "RenWu/bar_blue", 0f);
        // ProChanged2 wraps the progress bar; its percent is what Update shows as the exp text and
        // what PercentAdd animates after each reply.
        liLianExpBar = ComUICtrl.CreateComponent<ProChanged2>(topObj.transform, Vector3.zero);
        liLianExpBar.Init(exp, 0f, 0f);
    }

    private void DogsPanel(GameObject parent)
    {
        GameObject dogsObj = ComUICtrl.CreateObj(parent, new Vector3(0, 32.5f, 0), "DogsObj");
        // Passing dogs.Count before each Add gives indices 0 to 4, which pick the matching frame
        // texture in CreateOneDog.
        dogs.Add(CreateOneDog(dogsObj, new Vector3(-52f, 0f, -1f), "QiangHua/dog_1", dogs.Count));
        dogs.Add(CreateOneDog(dogsObj, new Vector3(-26f, 0f, -1f), "QiangHua/dog_2", dogs.Count));
        dogs.Add(CreateOneDog(dogsObj, new Vector3(0f, 0f, -1f), "QiangHua/dog_3", dogs.Count));
        dogs.Add(CreateOneDog(dogsObj, new Vector3(26f, 0f, -1f), "QiangHua/dog_4", dogs.Count));
        dogs.Add(CreateOneDog(dogsObj, new Vector3(52f, 0f, -1f), "QiangHua/dog_5", dogs.Count));

        selectFlag = Goblin.CreateSimple(dogsObj.transform, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 118, 118), "SelectFlag", GBE_Anchor.MiddleCenter);
        selectFlag.gameObject.AddComponent<FadeInAndOut>();

        SetFlag();
    }

    void SetFlag()
    {
        // Places the highlight over the icon for the card's enemy level, clamped to 0..4, with z
        // moved by -1.
        selectFlag.transform.localPosition = dogs[FixLevel(cardInfo.LiLianEnemyLevel)].transform.localPosition + Vector3.back;
    }

    private Goblin CreateOneDog(GameObject parent, Vector3 pos, string texPath, int idx)
    {
        Goblin goblin = Goblin.CreateSimple(parent.transform, pos, texPath, null, GBE_Anchor.MiddleCenter);
        goblin.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        //创建九宫格
        Goblin kuang = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 118, 118), "Frame",
                   GBE_Anchor.MiddleCenter);
        // The frame texture name is built from the icon index, e.g. index 2 gives
        // "CommonBg/lv_kuang_128_2".
        kuang.SetCellTexture("CommonBg/lv_kuang_128_" + idx, 0, 0, 0.5f);
        kuang.SetCellColor(Color.white, 0, 0);
        kuang.transform.localPosition = new Vector3(0f, 0f, -0.1f);
        kuang.transform.localScale = new Vector3(1.25f, 1.25f, 1);
        return goblin;
    }

    private void ShowAttrAdded(GameObject parent)
    {
        //底板box，下方属性详细部分
        Goblin bg = Goblin.CreateSimple(parent.transform, gbd_ZhaoMu.Kuang, new Rect(0, 0, 640, 240), "AddBg", GBE_Anchor.MiddleCenter);
        bg.transform.localPosition = new Vector3(0, -12.5f, -1);

        Goblin kuang_top = Goblin.CreateSimple(bg.transform, new Vector3(0, 24, -0.1f), "comm/kuang_top", null, GBE_Anchor.MiddleCenter);//上方标题框
        ComUICtrl.CreatText(kuang_top.gameObject, new Vector3(0f, 0.35f, -1f), "MinorTitleText", MLString.LiLian_Attribute, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

        float attr1 = -44f;
        float attr2 = -15.5f;
        float attr1_up = 20f;
        float y = 13;
        float y1 = 4;
        float y2 = -5;

        mainAttrAtk = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1, y, -1), "MainAttrAtk", string.Empty, Color.white, FontSize.None);
        addAttrAtk = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr2, y, -1), "AddAttrAtk", string.Empty, Color.white, FontSize.None);
        addAttrAtkMax = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1_up, y, -1), "AddAttrAtkMax", string.Empty, Color.white, FontSize.None);
        mainAttrDef = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1, y1, -1), "MainAttrDef", string.Empty, Color.white, FontSize.None);
        addAttrDef = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr2, y1, -1), "AddAttrDef", string.Empty, Color.white, FontSize.None);
        addAttrDefMax = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1_up, y1, -1), "AddAttrDefMax", string.Empty, Color.white, FontSize.None);
        mainAttrHp = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1, y2, -1), "MainAttrHp", string.Empty, Color.white, FontSize.None);
        addAttrHp = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr2, y2, -1), "AddAttrHp", string.Empty, Color.white, FontSize.None);
        addAttrHpMax = ComUICtrl.CreatText(bg.gameObject, new Vector3(attr1_up, y2, -1), "AddAttrHpMax", string.Empty, Color.white, FontSize.None);

        // Order here defines which row a "+N" flies to: 0 atk, 1 def, 2 hp.
        addAttrs.Add(addAttrAtk.gameObject);
        addAttrs.Add(addAttrDef.gameObject);
        addAttrs.Add(addAttrHp.gameObject);
        CreateSelectbtn(bg.gameObject);
    }

    private bool ItemBtnSelected
    {
        get
        {
            // The two state buttons behave as a pair; the getter reads only the item button, so if
            // both are cleared this reads as yuanbao mode.
            return itemBtn.getState() == (int)CommonStateEnum.SELETE;
        }
        set
        {
            if (value)
            {
                itemBtn.SetButtonState((int)CommonStateEnum.SELETE);
                yuanBaoBtn.SetButtonState((int)CommonStateEnum.NORMAL);
            }
            else
            {
                itemBtn.SetButtonState((int)CommonStateEnum.NORMAL);
                yuanBaoBtn.SetButtonState((int)CommonStateEnum.SELETE);
            }
        }
    }

    private void CreateSelectbtn(GameObject parent)
    {
        GameObject selectBtnObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -15.5f, -1f), "SelectBtnObj");
        //select btns
        itemCost = ComUICtrl.CreatText(selectBtnObj, new Vector3(-40f, 0f, -1f), "ItemCost", string.Empty, Color.white, FontSize.None);
        itemBtn = ComUICtrl.CreateStateButton(selectBtnObj, new Vector3(-48.5f, 0f, -1f), "CommonBtnUI/select_big", delegate()
        {
            if (!ItemBtnSelected)
            {
                // Clicking only acts on a mode change; choosing the item also clears the
                // explicit-yuanbao flag.
                ItemBtnSelected = true;
                _selectmode = true;
                button_change = false;
            }
        },string.Empty,FontSize.None);
        itemBtn.transform.localScale = new Vector3(0.75f, 0.75f, 1);
        yuanBaoCost = ComUICtrl.CreatText(selectBtnObj, new Vector3(28.5f, 0f, -1f), "YuanBaoCost", string.Empty, Color.white, FontSize.None);
        yuanBaoBtn = ComUICtrl.CreateStateButton(selectBtnObj, new Vector3(20f, 0f, -1f), "CommonBtnUI/select_big", delegate()
        {
            if (ItemBtnSelected)
            {
                // Choosing yuanbao records button_change so Update will not switch back to the
                // item.
                ItemBtnSelected = false;
                _selectmode = true;
                button_change = true;
            }
        },string.Empty,FontSize.None);
        yuanBaoBtn.transform.localScale = new Vector3(0.75f, 0.75f, 1);

        // The item is preferred when both are affordable. When neither is, both buttons are
        // cleared.
        if (CheckItemEnough())
        {
            ItemBtnSelected = true;
        }
        else if (CheckYuanBaoEnough())
        {
            ItemBtnSelected = false;
        }
        else
        {
            itemBtn.SetButtonState((int)CommonStateEnum.NORMAL);
            yuanBaoBtn.SetButtonState((int)CommonStateEnum.NORMAL);
        }
    }

    private void CreateMoneyPart(GameObject parent)
    {
        //金额显示部分
        GameObject midObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -44, -1f), "MonetPart");
        curLiLianShi = ComUICtrl.CreatText(midObj, new Vector3(-50, 0, -1), "CurLiLianShi", string.Empty, Color.white, FontSize.None);
        curYuanBao = ComUICtrl.CreatText(midObj, new Vector3(50, 0f, -1f), "CurYuanBaoValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right);

        ResetMoneyPart();
    }

    private void ResetMoneyPart()
    {
        // If the user has no entry under key 49, TryGetValue writes 0 to itemNum.
        GameDataMng.UserInfo.userItem.TryGetValue(49, out itemNum);
        curLiLianShi.Text = string.Format(MLString.LiLian_CurItemFormat, itemNum);
        curYuanBao.Text = string.Format(MLString.XiLian_DangQianYuanBao, GameDataMng.UserInfo.YuanBao);
    }

    private void CreateBtnPart(GameObject parent)
    {
        btnObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -58.7f, -1), "BtnObj");
        liLianBtn = ComUICtrl.CreateTexButton(btnObj, new Vector3(-30f, 0f, 0f), delegate()
        {
            // After a press, _selectmode is cleared so Update re-picks the payment mode next
            // frame; button_change still keeps an explicit yuanbao choice.
            CheckCondition();
            _selectmode = false;
        }, MLString.LiLian, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        // Initial gray state only; Update re-evaluates this every frame.
        if (!CheckItemEnough() && !CheckYuanBaoEnough())
        {
            liLianBtn.SetGray();
        }
        else
        {
            liLianBtn.SetCommon();
        }
        autoBtn = ComUICtrl.CreateTexButton(btnObj, new Vector3(30f, 0f, 0f), AutoSetBtnCallback, MLString.LiLian_AutoSetting, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    void ImageBtnCallback()
    {
        // The picker is preselected with the current card, and its callback re-runs ChooseCard
        // before destroying the picker page.
        LiLianWuJiangSelectedPage page = CreatePage<LiLianWuJiangSelectedPage>(false);
        page.TitleText = MLString.LiLian_PleaseSelect;
        page.SelectCard = cardInfo;
        page.Init(delegate(OneCardInfo selectedCard)
            {
            ChooseCard(selectedCard);
            Destroy(page.gameObject);
        });
    }

    void ChooseCard(OneCardInfo cardInfo)
    {
        MyDebug.Assert(cardInfo != null, "Card choosed is null");
        this.cardInfo = cardInfo;
        // Saves the card ID so Start can restore this card next time the page opens.
        UserSetting.getCurUserSetting().SetInt(PRE_LILIAN_CARD_TAG, cardInfo.ID);
        if (emptyObj)
        {
            Destroy(emptyObj);
        }
        Start2();
        // The card image is created on the first choice only; choosing again instead turns auto
        // mode off so it does not continue on the new card.
        if (cardImage == null)
        {
            cardImage = ComUICtrl.CreateComponent<CardCommon>(cardBtn.transform, new Vector3(0f, 0f, -2f));
            cardImage.transform.localScale = new Vector3(1.405153f, 1.422718f, 1);
        }
        else
        {
            AutoStart = false;
        }

        cardImage.Init(cardInfo, false,false,false);

        int liLianId = cardInfo.LiLianLevel;
        XiLianExpInfo liLianInfo;
        if (GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(liLianId, out liLianInfo))
        {
            // needExp 0 would divide by zero, so the bar is set empty; otherwise e.g. 30 exp of
            // 120 needed sets both bar values to 0.25.
            if (liLianInfo.needExp == 0)
            {
                liLianExpBar.Bar.ProgressValue = 0;
            }
            else
            {
                float per = (float)cardInfo.LiLianExp / liLianInfo.needExp;
                liLianExpBar.Init(per, per);
            }
        }
        else
        {
            liLianExpBar.Bar.ProgressValue = 0;
        }
        ResetAttr();
        ResetLiLianAttr();
        ResetLiLianCost();
        SetFlag();
    }

    private void ResetAttr()
    {
        // Level is shown one higher than stored, so stored 0 reads as Lv1.
        cardName.Text = cardInfo.Name + "(Lv" + (cardInfo.Level + 1) + ")";
        liLianLevel.Text = string.Format(MLString.LiLian_LevelEffect, cardInfo.LiLianLevel, cardInfo.LiLianLevelAdd);
    }

    private void ShowAttrEffect(GameObject parent, int num, Vector3 startPos, Vector3 endPos)
    {
        SpriteText st = ComUICtrl.CreatText(parent, startPos, "AddText", ComUICtrl.ColorGreen + "+" + num);
        // Shifts the text left by half its width so it is centred on the start point.
        st.transform.localPosition += new Vector3(-st.boundary.x / 2, 0);
        st.transform.localScale = new Vector3(1.25f, 1.25f, 1);

        AttrAddMove(st.gameObject, endPos);
    }

    private void ResetLiLianAttr()
    {
        mainAttrAtk.Text = string.Format(MLString.LiLian_Atk, cardInfo.AttackWithoutLiLian);
        // Each bonus is shown red once it reaches its cap and green below it.
        addAttrAtk.Text = string.Format(GetColor(cardInfo.LiLianAtkAdd >= cardInfo.LiLianAtkMax) + "+{0}", cardInfo.LiLianAtkAdd);
        addAttrAtkMax.Text = string.Format(MLString.LiLian_AddMax, cardInfo.LiLianAtkMax);

        mainAttrDef.Text = string.Format(MLString.LiLian_Def, cardInfo.DefenceWithoutLiLian);
        addAttrDef.Text = string.Format(GetColor(cardInfo.LiLianDefAdd >= cardInfo.LiLianDefMax) + "+{0}", cardInfo.LiLianDefAdd);
        addAttrDefMax.Text = string.Format(MLString.LiLian_AddMax, cardInfo.LiLianDefMax);
        mainAttrHp.Text = string.Format(MLString.LiLian_Hp, cardInfo.HpWithoutLiLian);
        addAttrHp.Text = string.Format(GetColor(cardInfo.LiLianHpAdd >= cardInfo.LiLianHpMax) + "+{0}", cardInfo.LiLianHpAdd);
        addAttrHpMax.Text = string.Format(MLString.LiLian_AddMax, cardInfo.LiLianHpMax);
    }

    string GetColor(bool isMax)
    {
        return isMax ? "[#ff0000]" : ComUICtrl.ColorGreen;
    }

    private void ResetLiLianCost()
    {
        itemCost.Text = string.Format(MLString.LiLian_ItemCostFormat, cardInfo.GetLiLianCost(1));
        yuanBaoCost.Text = string.Format(MLString.XiLian_YuanBaoFormat, cardInfo.GetLiLianCost(2));
    }

    void CheckCondition()
    {
        // Checks run in order: no card, card already full, then affordability of the selected
        // payment; yuanbao additionally needs dialog confirmation.
        if (cardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.LiLian_NoSelectTip);
            return;
        }
        if (!cardInfo.CanLiLian())
        {
            ComUICtrl.CreatePopTip(MLString.LiLian_Full);
            return;
        }
        if (ItemBtnSelected)
        {
            if (CheckItemEnough())
            {
                LiLianBtnCallback(1);
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.LiLian_ItemNotEnough);
            }
        }
        else
        {
            if (CheckYuanBaoEnough())
            {
                ComUICtrl.CreateDialog(gameObject, MLString.UseYuanbao, MLString.QUE_DING, delegate()
                                                              {
                    LiLianBtnCallback(2);
                }, MLString.QU_XIAO);
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.LiLian_YuanBaoNotEnough);
            }
        }
    }

    bool CheckItemEnough()
    {
        return CheckLiLianCostEnough(1);
    }

    bool CheckYuanBaoEnough()
    {
        return CheckLiLianCostEnough(2);
    }

    public bool CheckLiLianCostEnough(int costType)
    {
        // Only cost types 1 (item, against the cached itemNum) and 2 (yuanbao, against live user
        // data) are affordable; any other type returns false.
        int costval = cardInfo.GetLiLianCost(costType);
        if (costType == 1)
        {
            return itemNum >= costval;
        }
        if (costType == 2)
        {
            return GameDataMng.UserInfo.YuanBao >= costval;
        }
        else
        {
            return false;
        }
    }

    private void LiLianBtnCallback( int itemUsed)
    {
        XiLianExpInfo lastExpInfo;
        // Copies the card before the request so the before-state survives; the reply handler then
        // reads cardInfo as the after-state.
        OneCardInfo lastInfo = new OneCardInfo(cardInfo);
        GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(lastInfo.LiLianLevel, out lastExpInfo);
        webRequestedFlag = true;
        WebRequestHelper.LiLian( delegate(LitJson.JsonData msg)
                                {
            webRequestedFlag = false;
            float percentAdd = 0;
            // Bar progress is measured as level plus fractional exp; with no exp entry for the old
            // level, or one needing 0, the bar is not advanced.
            if (lastExpInfo != null && lastExpInfo.needExp > 0)
            {
                int curExpNeed = 0;
                XiLianExpInfo curExpInfo;
                GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(cardInfo.LiLianLevel, out curExpInfo);
                if (curExpInfo == null)
                    curExpNeed = 0;
                else
                    curExpNeed = curExpInfo.needExp;
                MyDebug.LogError("needExp: " + curExpNeed);
                if (curExpNeed == 0)
                {
                    // When the new level needs 0 exp, only the level counts: before level 2 with
                    // 60 of 120 is 2.5, after level 3 gives 0.5.
                    percentAdd = cardInfo.LiLianLevel - (lastInfo.LiLianLevel + (float)lastInfo.LiLianExp / (float)lastExpInfo.needExp);
                }
                else
                {
                    // E.g. before 2 + 60/120 = 2.5, after 3 + 30/100 = 3.3, so the bar animates by
                    // 0.8.
                    percentAdd = cardInfo.LiLianLevel + (float)cardInfo.LiLianExp / curExpNeed
                                                    - (lastInfo.LiLianLevel + (float)lastInfo.LiLianExp / lastExpInfo.needExp);
                }
                liLianExpBar.PercentAdd = percentAdd;
            }

            // Attribute bonus texts and the flag are not refreshed here; EndAddMove does that once
            // the floating number lands.
            ResetAttr();
            ResetLiLianCost();
            ResetMoneyPart();
            MsgFormat data = GameDataMng.JsonToObject<MsgFormat>(msg);
            // The effect plays on the icon of the enemy level before training, clamped to 0..4.
            Goblin dog = dogs[FixLevel(lastInfo.LiLianEnemyLevel)];

            int idx = data.AddAttrType;
            // Counted as success when the enemy level did not drop.
            ClipResult(dog.gameObject, cardInfo.LiLianEnemyLevel >= lastInfo.LiLianEnemyLevel);
            // AddAttrType indexes addAttrs, so it must be 0..2; the target is a world position,
            // which iTween.MoveTo uses by default.
            ShowAttrEffect(dog.gameObject, GetAddValueChange(cardInfo, lastInfo, idx),
                           new Vector3(0, 0, -30), addAttrs[idx].transform.position);
        }, cardInfo.ID, itemUsed);
    }

    /// <summary>
    /// Shape of the training reply; only AddAttrType is read here.
    /// </summary>
    public class MsgFormat
    {
        public string result;
        public int AddAttrType;
        public int AddAttrValue;
    }

    int GetAddValueChange(OneCardInfo after, OneCardInfo before, int type)
    {
        // Returns how much the chosen bonus grew; an unknown type gives 0.
        switch (type)
        {
        case 0:
            return after.LiLianAtkAdd - before.LiLianAtkAdd;
        case 1:
            return after.LiLianDefAdd - before.LiLianDefAdd;
        case 2:
            return after.LiLianHpAdd - before.LiLianHpAdd;
        default:
            return 0;
        }
    }

    int FixLevel(int level)
    {
        // Maps any enemy level to a valid icon index, e.g. 7 gives 4 and -1 gives 0.
        return Mathf.Clamp(level, 0, 4);
    }

    void AutoSetBtnCallback()
    {
        if (AutoStart)
        {
            AutoCanceled();
        }
        else
        {
            // The settings panel opens preset with the current payment mode; its callback applies
            // the chosen mode and count, then starts auto mode.
            var panel = MyPanelBase.CreatePanel<AutoLiLianSetPanel>(transform, new Vector3(0f, 0f, -10f));
            panel.Init(ItemBtnSelected, delegate(bool itemBtnSelected, int autoTimes)
                       {
                ItemBtnSelected = itemBtnSelected;
                autoTimesleft = autoTimes;
                AutoStart = true;
            });
        }
    }

    void AutoCompleted()
    {
        // The tip appears only if auto mode was actually running.
        if (AutoStart) { ComUICtrl.CreatePopTip(MLString.LiLian_AutoCompletedTip); }
        AutoStart = false;
    }

    void AutoCanceled()
    {
        if (AutoStart) { ComUICtrl.CreatePopTip(MLString.LiLian_AutoCanceledTip); }
        AutoStart = false;
    }

    void UpdateAuto()
    {
        if (!AutoStart)
        {
            return;
        }
        if (webRequestedFlag)
        {
            return;
        }
        // The countdown is skipped entirely while a request is pending, so the interval starts
        // after each reply.
        timeDelta -= Time.deltaTime;
        if (timeDelta > 0f)
        {
            return;
        }
        timeDelta = Timedelta;
        if (cardInfo.CanLiLian())
        {
            if (ItemBtnSelected)
            {
                // Item mode with -1 runs until the item runs out, which ends auto mode as
                // completed.
                if (autoTimesleft == -1)
                {
                    if (CheckItemEnough())
                    {
                        LiLianBtnCallback(1);
                    }
                    else
                    {
                        AutoCompleted();
                    }
                }
                else if (autoTimesleft > 0)
                {
                    if (CheckItemEnough())
                    {
                        LiLianBtnCallback(1);
                        // Decremented once the request is sent, not when it succeeds.
                        autoTimesleft -= 1;
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.LiLian_AutoCanceledDueToItem);
                        AutoStart = false;
                    }
                }
                else
                {
                    AutoCompleted();
                }
            }
            else
            {
                if (autoTimesleft > 0)
                {
                    // Auto mode is paused first so the timer stops while a confirmation dialog may
                    // be open; the cancel button passes no callback, so declining leaves it off.
                    AutoStart = false;
                    if (CheckYuanBaoEnough())
                    {

                        if (!FirstTip)
                        {
                            ComUICtrl.CreateDialog(gameObject, MLString.UseYuanbao, MLString.QUE_DING, delegate()
                            {
                                // Confirming spends yuanbao and resumes auto mode.
                                LiLianBtnCallback(2);
                                autoTimesleft -= 1;
                                AutoStart = true;
                            }, MLString.QU_XIAO);
                            FirstTip = true;
                        }
                        else
                        {
                            // After the first confirmation, later rounds spend yuanbao without
                            // asking.
                            LiLianBtnCallback(2);
                            autoTimesleft -= 1;
                            AutoStart = true;
                        }
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.LiLian_AutoCanceledDueToYuanBao);
                        AutoStart = false;
                    }
                }
                else
                {
                    AutoCompleted();
                }
            }
        }
        else
        {
            // The card cannot train further, so auto mode stops with a tip.
            ComUICtrl.CreatePopTip("武将历练属性已满，历练已取消");
            AutoStart = false;
        }
    }

    private void AttrAddMove(GameObject obj,Vector3 endPos)
    {
        // When the move ends, iTween calls EndAddMove on this page's GameObject and passes the
        // moving object, so it can be destroyed.
        iTween.MoveTo(obj,
                      iTween.Hash("position", endPos,
                                  "easeType", easeType,
                                  "time", easeTime,
                                  "oncomplete", "EndAddMove",
                                  "oncompletetarget", this.gameObject,
                                  "oncompleteparams", obj));
    }

    void EndAddMove(GameObject obj)
    {
        DestroyObj(obj);
        // Bonus texts and the flag update here, after the animation lands, so the number change
        // follows the flying "+N".
        ResetLiLianAttr();
        SetFlag();
    }

    void DestroyObj(GameObject obj)
    {
        if (obj)
        {
            Destroy(obj);
        }
    }

    void ClipResult(GameObject parent, bool isSuccess)
    {
        string particle = isSuccess ? "lilian_effect" : "lilian_effect_lose";
        GameObject ps2 = UnityEngine.Object.Instantiate(Resources.Load("Particles/" + particle)) as GameObject;
        if (ps2 != null)
        {
            ps2.transform.parent = parent.transform;
            ps2.transform.localPosition = new Vector3(0, 0, -16);
            // The particle object removes itself after 2 seconds.
            ps2.AddComponent<DestroyAtTime>().Init(2f);
        }
    }

    protected override void Update()
    {
        base.Update();
        if (!mStarted)
        {
            return;
        }
        // Whenever the item is unaffordable, auto-selection is re-armed each frame so the mode
        // follows what the player can pay.
        if ((!CheckItemEnough() && CheckYuanBaoEnough()) || (!CheckItemEnough() && !CheckYuanBaoEnough()))
        {
            _selectmode = false;
        }
        // With only the item affordable, any explicit yuanbao choice is dropped so the item gets
        // selected.
        if (CheckItemEnough() && !CheckYuanBaoEnough())
        {
            _selectmode = false;
            button_change = false;
        }

        if (!CheckItemEnough() && !CheckYuanBaoEnough())
        {
            liLianBtn.SetGray();
        }
        else
        {
            liLianBtn.SetCommon();
        }

        if (!_selectmode)
        {
            // Prefers the item unless the player explicitly chose yuanbao; if neither is
            // affordable, both buttons are cleared.
            if (CheckItemEnough() && !button_change)
            {
                ItemBtnSelected = true;
            }
            else if (CheckYuanBaoEnough())
            {
                ItemBtnSelected = false;
            }
            else
            {
                itemBtn.SetButtonState((int)CommonStateEnum.NORMAL);
                yuanBaoBtn.SetButtonState((int)CommonStateEnum.NORMAL);
            }
            // Marks the choice as made, so it holds until a condition above clears it again.
            _selectmode = true;
        }
        if (attrTextObj != null && attrTextObj.activeSelf)
        {
            // Shows the bar's current percent rounded to a whole number, e.g. 0.456 displays as
            // 46%.
            liLianExp.Text = Math.Round((double)(liLianExpBar.GetPercent() * 100)) + "%"; 
        }
        // Runs after the payment mode is settled this frame, so auto attempts use the current
        // selection.
        UpdateAuto();
    }
}
