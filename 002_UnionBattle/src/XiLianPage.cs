/*
 * Drives a page where the user picks one piece of equipment, sees its XiLian level, experience
 * bar, minor attributes, potential and flaw, and sends XiLian, accept/cancel and YanMo requests
 * for it. Start builds only the title, a hidden minor-attribute panel and an empty placeholder
 * button, and that button opens ChooseEquipPage. The first ChooseEquip call stores the equipment,
 * runs Start2 to build the rest of the UI once, and destroys the placeholder. Every later refresh
 * goes through ChooseEquip, including those after server responses, and CreateBtnPart switches
 * between the XiLian/YanMo pair and the accept/cancel pair. Cost entries read the page's per-unit
 * cost fields, so those fields must be loaded before cost texts are drawn.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

class XiLianPage : PageBase
{
    /// <summary>
    /// Set through ReturnAct. The back button in Start invokes it when present, and otherwise opens
    /// XunLianSelect.
    /// </summary>
    private Action _returnAct;

    /// <summary>
    /// Stays null until ChooseEquip assigns it. The option and action buttons only exist after
    /// Start2, which runs after this field is set, so their handlers read it without checks.
    /// </summary>
    private OneEquipInfo _equipInfo = null;
    /// <summary>
    /// Placeholder shown before any equipment is picked. ChooseEquip treats a non-null value as the
    /// first selection, runs Start2 and destroys it, after which Unity's null comparison reports it
    /// as null, so Start2 runs once.
    /// </summary>
    private GameObject _emptyObj = null;
    /// <summary>
    /// The equipment slot button created in ShowAtt. It also parents the lazily created
    /// _equipImage.
    /// </summary>
    private ImageButton _imageBtn = null;
    private EquipCommon _equipImage;
    private SpriteText _equipName;
    private SpriteText _xiLianLevel;
    private SpriteText _xiLianExp;
    /// <summary>
    /// Animated experience bar. Update reads its current percent each frame to fill _xiLianExp.
    /// </summary>
    private ProChanged2 _xiLianExpBar;
    private GameObject _attrTextObj;
    private SpriteText _minorAttr1;
    private SpriteText _minorAttr2;
    private SpriteText _minorAttrValue1;
    private SpriteText _minorAttrValue2;
    private SpriteText _minorAdd1;
    private SpriteText _minorAdd2;
    private SpriteText _potential;
    private SpriteText _potentialValue;
    private SpriteText _potentialAdd;
    private SpriteText _flaw;
    private SpriteText _flawValue;
    private SpriteText _flawAdd;
    /// <summary>
    /// Created in ShowAttrMinor during Start and kept inactive until Start2, so its tappable
    /// minor-attribute labels cannot fire before _equipInfo exists.
    /// </summary>
    private Goblin minorBg;

    /// <summary>
    /// Per-unit prices for the current equipment grade, loaded in ChooseEquip from
    /// XiLianConfig.Cost. If the grade has no entry, the previous values stay, which starts as
    /// zero.
    /// </summary>
    private int _yuanBaoCostOne;
    private int _yinLiangCostOne;
    private List<Cost> _costList = null;

    /// <summary>
    /// Index into CostList of the chosen option, set by SwitchSelectBtn. Xilian uses it to pick the
    /// Cost to check and send.
    /// </summary>
    private int _webParam;


    private GameObject _selectBtnObj;
    /// <summary>
    /// Index-aligned with CostList and with _costTextList. Entry i is the radio button for
    /// CostList[i].
    /// </summary>
    private List<StateButton> _selectBtnList = new List<StateButton>();
    private List<SpriteText> _costTextList = new List<SpriteText>();

    private SpriteText _curGold;
    private SpriteText _curYuanBao;
    private SpriteText _curXiLianShi;

    /// <summary>
    /// Two mutually exclusive action groups at the same position. CreateOneBtn and CreateTwoBtn
    /// each show one and hide the other.
    /// </summary>
    private GameObject _oneBtnObj = null;
    private GameObject _twoBtnObj = null;

    private TexButton _yanMoBtn;
    /// <summary>
    /// Per-grade YanMo limit. TryGetValue in ChooseEquip leaves it null when the grade has no
    /// entry, and the YanMo code then treats the limit as unavailable.
    /// </summary>
    private YanMoLimit _yanMoLimit;
    /// <summary>
    /// One XiLian option, pairing a repeat count with a currency. Amount is computed on each read
    /// from the page's current per-unit fields, so it follows grade changes without rebuilding; for
    /// example, 10 times with _yinLiangCostOne of 200 gives 2000.
    /// </summary>
    private class Cost
    {
        private int _times;
        private XiLianPage _page;
        private CostType _costType;
        public Cost(XiLianPage page, int times, CostType costType)
        {
            _page = page;
            _times = times;
            _costType = costType;
        }
        public int Times { get { return _times; } }
        private int Amount
        {
            get
            {
                if (_costType == global::CostType.YuanBao)
                    return _times * _page._yuanBaoCostOne;
                else return _times * _page._yinLiangCostOne;
            }
        }
        public CostType CostType { get { return _costType; } }
        public string GetStr() { return getStr(Amount, _costType); }
        public bool CheckMoney() { return checkMoney(Amount, _costType); }
        /// <summary>
        /// Returns 1 for a YuanBao option when the equipment has positive flaw or potential.
        /// Returns 2 for a YinLiang option with positive potential, and -1 otherwise, including for
        /// null equipment.
        /// </summary>
        public int CheckPotential(OneEquipInfo equipInfo)
        {
            if (equipInfo == null) return -1;
            if (this.CostType == global::CostType.YuanBao)
            {
                if (equipInfo.Flaw > 0 || equipInfo.Potential > 0)
                    return 1;
            }
            if (this.CostType == global::CostType.YinLiang)
            {
                if (equipInfo.Potential > 0)
                    return 2;
            }
            return -1;
        }

        /// <summary>
        /// Pops the shortage message matching this option's currency.
        /// </summary>
        public void LackOfMoneyTip()
        {
            string str = string.Empty;
            if (_costType == global::CostType.YuanBao)
            {
                str = MLString.XiLian_LackOfYuanBao;
            }
            else if (_costType == global::CostType.YinLiang)
            {
                str = MLString.XiLian_LackOfYinLiang;
            }
            ComUICtrl.CreatePopTip(str);
        }
        /// <summary>
        /// Formats the amount with the currency's format string. An unexpected currency is logged
        /// as an error and yields an empty string.
        /// </summary>
        private string getStr(int amount, CostType costType)
        {
            if (costType == global::CostType.YuanBao)
            {
                return string.Format(MLString.XiLian_YuanBaoFormat, amount);
            }
            if (costType == global::CostType.YinLiang)
            {
                return string.Format(MLString.XiLian_YinLiangFormat, amount);
            }
            MyDebug.LogError("Error with money CostType : " + costType);
            return string.Empty;
        }
        /// <summary>
        /// YuanBao is compared with UserInfo.YuanBao and YinLiang with UserInfo.Gold, and an equal
        /// balance counts as enough. Any other currency logs an error and fails.
        /// </summary>
        private bool checkMoney(int amount, CostType type)
        {
            if (type == global::CostType.YuanBao)
            {
                return GameDataMng.UserInfo.YuanBao >= amount;
            }
            if (type == global::CostType.YinLiang)
            {
                return GameDataMng.UserInfo.Gold >= amount;
            }
            MyDebug.LogError("Error with money CostType : " + type);
            return false;
        }
        /// <summary>
        /// A missing XiLianShi entry leaves itemNum at 0 through TryGetValue. The ten-time options
        /// therefore need at least 10 items and the single ones at least 1.
        /// </summary>
        public bool CheckItem()
        {
            int itemNum;
            GameDataMng.UserInfo.userItem.TryGetValue((int)XiLian_ItemType.XiLianShi, out itemNum);
            return itemNum >= Times;
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public Action ReturnAct
    {
        set
        {
            _returnAct = value;
        }
    }

    /// <summary>
    /// ShowAttrMinor must run before minorBg is hidden, because it is what assigns minorBg.
    /// </summary>
    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -10f, MLString.XiLian, MLString.QIU_ZHU,
            () =>
            {
                ComUICtrl.CreateDialogTip(gameObject, MLString.XiLian_Help, null, null, string.Empty);
            }, MLString.FAN_HUI,
            () =>
            {
                if (_returnAct != null)
                    _returnAct();
                else
                    CreatePage<XunLianSelect>();

            }, FontSize.TITLE);

        ShowAttrMinor(gameObject);
        minorBg.gameObject.SetActive(false);
        CreateEmpty(gameObject);
        GuidePage.CheckGuide(null, GuidePage.GuideType.XiLianDesc);
    }

    /// <summary>
    /// Second build stage, called from ChooseEquip after _equipInfo and _yanMoLimit are set,
    /// because CreateSelectbtn and CreateBtnPart read them. Both of those are guarded by their own
    /// null checks, so ChooseEquip's later calls reuse what is built here.
    /// </summary>
    private void Start2()
    {
        ShowAtt(gameObject);
        minorBg.gameObject.SetActive(true);
        CreateSelectbtn(gameObject);
        CreateMoneyPart(gameObject);
        CreateBtnPart(gameObject, _equipInfo);
    }


    /// <summary>
    /// Builds the pre-selection placeholder: a slot button whose click opens the equipment chooser,
    /// a blinking hint label, an add icon, and a particle effect.
    /// </summary>
    private void CreateEmpty(GameObject parent)
    {
        _emptyObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 13.5f, -1f), "EmptyObj");
        int emptpEquipSize = 36;
        ImageButton imageButton = ComUICtrl.CreateImageButton(_emptyObj
            , new Vector3(0f, 0f, -30f), "ZhuangBei/kuang", ImageBtnCallback
            , MLString.DIAN_JI_XUAN_ZE_ZHUANG_BEI, SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Center, emptpEquipSize);
        // Moves the hint text below the slot's centre so it does not cover the add icon.
        imageButton.spriteText.transform.localPosition = new Vector3(0f, - 10f, -1f);
        imageButton.spriteText.gameObject.AddComponent<BlinkSprite>();

        Goblin.CreateSimple(imageButton.transform, new Vector3(0, 0, -5)
            , "MainPageInfo/icon_Add");

        // The effect is parented under the placeholder and set to local space, so it is destroyed
        // and moved together with _emptyObj.
        GameObject effctObj = Instantiate(Resources.Load("Particles/Electricity")) as GameObject;

        if (effctObj != null)
        {
            effctObj.transform.parent = _emptyObj.transform;
            effctObj.transform.localPosition = new Vector3(0f, 0f, 5f);
            ParticleEmitter multyEffect = effctObj.GetComponent<ParticleEmitter>();
            multyEffect.rndVelocity = new Vector3(50f, 50f, 50f);
            multyEffect.minSize = 2f;
            multyEffect.maxSize = 10f;
            multyEffect.useWorldSpace = false;
        }
        

    }

    /// <summary>
    /// Builds the equipment header: the slot button, a translucent background, name and level
    /// labels, and the experience bar. The text group starts inactive, and ResetAttr activates it,
    /// which also enables the percentage text in Update.
    /// </summary>
    private void ShowAtt(GameObject parent)
    {
        GameObject attrShowObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 16.55f, 0f), "AttrObj");
        _imageBtn = ComUICtrl.CreateImageButton(attrShowObj
            , new Vector3(-39f, 49.7f, -1f), "ZhuangBei/kuang", ImageBtnCallback
            , MLString.DIAN_JI_XUAN_ZE_ZHUANG_BEI, SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Center, 38);
        float decOffX = -8f,
            decYDiff = 35.5f,
            nameOffY = 60f,
            timesOffY = 49f,
            xiLianOffY = 38f;
        Goblin decBg = Goblin.CreateSimple(attrShowObj.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 440, 186), "Black");
        decBg.transform.localPosition = new Vector3(22f, 49.74855f);
        decBg.SetCellColor(new Color(0f, 0f, 0f, 0.4f));

        _attrTextObj = ComUICtrl.CreateObj(attrShowObj, new Vector3(-8.8f, 0), "AttrTextObj");
        _equipName = ComUICtrl.CreatText(_attrTextObj, new Vector3(decOffX, nameOffY, -1f), "EquipName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _xiLianLevel = ComUICtrl.CreatText(_attrTextObj, new Vector3(decOffX, timesOffY, -1f), "XiLianLevelValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _xiLianExp = ComUICtrl.CreatText(_attrTextObj, new Vector3(43f, xiLianOffY + 0.3f, -1f), "XiLianExpValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        Goblin bgGoblin = Goblin.CreateSimple(_attrTextObj.transform, new Vector3(16f, xiLianOffY, -1f), "RenWu/bar_short");
        ImageProgressBar expObj = ComUICtrl.CreatUIProgressBarBtn(bgGoblin.gameObject, new Vector3(0f, 0f, -1f), "RenWu/bar_blue", 0f, ProgressBarType.blue);
        // The ProChanged2 component wraps the image bar and starts at 0. ImageBtnCallback and
        // ConfirmXilian later set its value or its animated increase.
        _xiLianExpBar = ComUICtrl.CreateComponent<ProChanged2>(attrShowObj.transform, Vector3.zero);
        _xiLianExpBar.Init(expObj, 0f, 0f);
        _attrTextObj.SetActive(false);

       
    }

    /// <summary>
    /// Builds the two-row minor panel. The left column holds tappable minor-attribute names, each
    /// followed by a value label and a change label. The right column holds potential and flaw with
    /// their values and changes. Each label is parented to the previous one and placed at its
    /// boundary.x plus 1, and ResetMinorAttr repeats this after the texts change, because the
    /// boundaries depend on the text.
    /// </summary>
    private void ShowAttrMinor(GameObject parent)
    {
        minorBg = Goblin.CreateSimple(parent.transform
            , gbd_ZhaoMu.Kuang, new Rect(0f, 0f, 584f, 174f), "MinorBg");
        minorBg.transform.localPosition = new Vector3(0f, 20.5f, -1f);


        Goblin titleBg = Goblin.CreateSimple(minorBg.transform, new Vector3(0f, 17.15f, -.1f), "comm/kuang_top");
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(0f, 0.35f, -1f), "MinorTitleText", MLString.XiLian_FuShuXing, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        float nameOffX = -50f,
            decOffX = -36f,
            decOffX1 = -21.5f,
            attrOffX = 12f,
            addOffX = 26f,
            qianXiOffX = 40.5f;
        float row1 = 4.7f, row2 = -4.7f;
        // English layout uses a different start x for the name column.
        if (GameConfig.Language == LanguageType.EN)
        {
            nameOffX = -43.9479f;
        }
        _minorAttr1 = ComUICtrl.CreateButtonText(minorBg.gameObject
            , new Vector3(nameOffX, row1, -100), () =>
            {
                string str = string.Empty;
                // The tooltip shows the stored integer divided by attrInfo.Rate using the F format
                // specifier; for example, a value of 150 with a Rate of 100 gives 1.50.
                MinorAttrInfo attrInfo = OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr1);
                str += MLString.COMMON_YELLOW + attrInfo.Name + ":[#ffffff]" + string.Format(attrInfo.Format, ((float)_equipInfo.MinorAttrValue1 / attrInfo.Rate).ToString("F"));
                ComUICtrl.CreatePopTip(str);
            }, MLString.ZhanLi_JueXing, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        Goblin line = Goblin.CreateSimple(_minorAttr1.transform, new Vector3(-0.1222f, -2.771423f), "comm/bg_Fang4");
        line.SetCellColor(Color.yellow);
        // The underline is widened for English, where the label text is longer.
        if (GameConfig.Language == LanguageType.EN)
        {
            line.transform.localScale = new Vector3(27, 0.5f, 1f);
        }
        else
        {
            line.transform.localScale = new Vector3(10, 0.5f, 1f);
        }
        // Initial placement against the still-default label text. ResetMinorAttr recomputes it
        // once real names are set.
        _minorAttrValue1 = ComUICtrl.CreatText(_minorAttr1.gameObject, new Vector3(_minorAttr1.boundary.x + 1f, 0, -1f), "AttrValue1", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAdd1 = ComUICtrl.CreatText(_minorAttrValue1.gameObject, new Vector3(_minorAttrValue1.boundary.x + 1f, 0f, -1f), "AttrAdd1", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAttr2 = ComUICtrl.CreateButtonText(minorBg.gameObject
            , new Vector3(nameOffX, row2, -1f), () =>
            {
                string str = string.Empty;
                MinorAttrInfo attrInfo = OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr2);
                str += MLString.COMMON_YELLOW + attrInfo.Name + ":[#ffffff]" + string.Format(attrInfo.Format, ((float)_equipInfo.MinorAttrValue2 / attrInfo.Rate).ToString("F")) + '\n';
                ComUICtrl.CreatePopTip(str);
            }, MLString.ZhanLi_JueXing, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        Goblin line1 = Goblin.CreateSimple(_minorAttr2.transform, new Vector3(-0.1222f, -2.771423f), "comm/bg_Fang4");
        line1.SetCellColor(Color.yellow);
        // English also shifts the second attribute name right and uses a shorter underline for it.
        if(GameConfig.Language == LanguageType.EN)
        {
            _minorAttr2.transform.localPosition = new Vector3(-37.34f, row2, -1f);
            line1.transform.localScale = new Vector3(12f, 0.5f, 1f);
        }
        else
        {
            line1.transform.localScale = new Vector3(10, 0.5f, 1f);
        }
        _minorAttrValue2 = ComUICtrl.CreatText(_minorAttr2.gameObject, new Vector3(_minorAttr2.boundary.x + 1f, 0, -1f), "AttrValue2", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAdd2 = ComUICtrl.CreatText(_minorAttrValue2.gameObject, new Vector3(_minorAttrValue2.boundary.x + 1f, 0f, -1f), "AttrAdd2", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potential = ComUICtrl.CreatText(minorBg.gameObject, new Vector3(attrOffX, row1, -1f), "Potential", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potentialValue = ComUICtrl.CreatText(_potential.gameObject, new Vector3(_potential.boundary.x + 1f, 0f, -1f), "PotentialValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _potentialAdd = ComUICtrl.CreatText(_potentialValue.gameObject, new Vector3(_potentialValue.boundary.x + 1f, 0f, -1f), "PotentialAdd", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _flaw = ComUICtrl.CreatText(minorBg.gameObject, new Vector3(attrOffX, row2, -1f), "Flaw", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _flawValue = ComUICtrl.CreatText(_flaw.gameObject, new Vector3(_flaw.boundary.x + 1f, 0, -1f), "FlawValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _flawAdd = ComUICtrl.CreatText(_flawValue.gameObject, new Vector3(_flawValue.boundary.x + 1f, 0f, -1f), "FlawAdd", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }

    /// <summary>
    /// Builds a coloured change label. Zero gives an empty string. Type 1 always gets a green tag
    /// and a plus sign. Other types use a red tag, with a plus sign only for positive values; for
    /// example, (3, 2) gives red "+3" and (-2, 2) gives red "-2".
    /// </summary>
    private string processStr(int value, int type)
    {
        if (value == 0) return string.Empty;
        if (type == 1) return "[#00ff00]+" + value;
        if (value > 0) return "[#ff0000]+" + value;
        else return "[#ff0000]" + value;
    }

    /// <summary>
    /// Created once on first access. The order fixes the option indexes: 0 is one YinLiang, 1 is
    /// one YuanBao, 2 is ten YinLiang, and 3 is ten YuanBao. These indexes must match the button
    /// order in CreateSelectbtn and the values stored in _webParam.
    /// </summary>
    private List<Cost> CostList
    {
        get
        {
            return _costList ?? (_costList = new List<Cost>()
            {
                new Cost(this, 1, CostType.YinLiang),
                new Cost(this,1, CostType.YuanBao),
                new Cost(this,10, CostType.YinLiang),
                new Cost(this,10, CostType.YuanBao),
            });
        }
    }

    /// <summary>
    /// Builds the four option buttons once, then on every call hides them when no equipment is
    /// chosen, or shows them and rewrites the cost texts. The rewrite matters because per-unit
    /// prices change with the equipment grade.
    /// </summary>
    private void CreateSelectbtn(GameObject parent)
    {
        if (_selectBtnObj == null)
        {
            Goblin xilianBg = Goblin.CreateSimple(parent.transform,
                gbd_CommonBg.TextBg_59x508, new Rect(0f, 0f, 584f, 184f), "SelectBg");
            xilianBg.transform.localPosition = new Vector3(0f, -21.5f, 0f);
            // Offsets are passed positionally to CreateOneBtn. Options 0 and 2 use the left set
            // and 1 and 3 the right set, while row2 and row2Item give the upper and lower rows.
            float nameOffX = -51f,
                decOffX = -44f,
                timesOffX = -33f,
                row1 = -11.5f,
                row1Item = 8.5f,
                nameOffX2 = 15f,
                decOffX2 = 26f,
                timesOffX2 = 45.5f,
                row2 = 3.25f ,
                row2Item = -10f;
            _selectBtnObj = ComUICtrl.CreateObj(xilianBg.gameObject, Vector3.zero, "SelectBtnObj");
            ComUICtrl.CreatText(xilianBg.gameObject, new Vector3(0f, 13.5f, -1f), "SelectTitle", MLString.XiLian_XuanZeFangShi, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

            // Rich-text template that puts the XiLianShi item icon before the required item count.
            var template = "[img(DaoJu/xilianshi:0,1.117938,0.2679691,0.2679691)]{0}";


            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, nameOffX
                , row2, decOffX, MLString.XiLian_YiCi
                , timesOffX, CostList[0].GetStr()
                , row1
                , string.Format(template, CostList[0].Times)));
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, row1Item
                , row2, nameOffX2, MLString.XiLian_YiCi
                , decOffX2, CostList[1].GetStr()
                , timesOffX2
                , string.Format(template, CostList[1].Times)));
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, nameOffX
                , row2Item, decOffX, MLString.XiLian_ShiCi
                , timesOffX, CostList[2].GetStr()
                , row1
                , string.Format(template, CostList[2].Times)));
            _selectBtnList.Add(CreateOneBtn(_selectBtnObj, row1Item
                , row2Item, nameOffX2, MLString.XiLian_ShiCi
                , decOffX2, CostList[3].GetStr()
                , timesOffX2
                ,string.Format(template, CostList[3].Times)));
            // Selects option 0 at creation, which sets _webParam to 0 and highlights the first
            // button.
            _selectBtnList[0].ButtonCallBack();
        }
        if (_equipInfo == null)
        {
            _selectBtnObj.SetActive(false);
        }
        else
        {
            _selectBtnObj.SetActive(true);
            _costTextList[0].Text = CostList[0].GetStr();
            _costTextList[1].Text = CostList[1].GetStr();
            _costTextList[2].Text = CostList[2].GetStr();
            _costTextList[3].Text = CostList[3].GetStr();
        }
    }

    /// <summary>
    /// index is the list count before the new button is added, so it equals the button's eventual
    /// position in _selectBtnList and its cost label's position in _costTextList; for example, the
    /// third call gets index 2. The click closure captures it for SwitchSelectBtn.
    /// </summary>
    private StateButton CreateOneBtn(GameObject parent, float x, float y
        , float x1, string str1, float x2, string str2, float x3, string str3)
    {
        int index = _selectBtnList.Count;
        ComUICtrl.CreatText(parent, new Vector3(x1, y, -1f), "Times_" + index, str1, Color.white);
        _costTextList.Add(ComUICtrl.CreatText(parent, new Vector3(x2, y, -1f), "Cost_" + index, str2, Color.white));
        ComUICtrl.CreatText(parent, new Vector3(x3, y, -1f), "Items_" + index, str3, Color.white);
        return ComUICtrl.CreateStateButton(parent,
            new Vector3(x, y, -1f), "CommonBtnUI/Select", ()=>{ SwitchSelectBtn(index); }, string.Empty);
    }

    /// <summary>
    /// Radio behaviour: stores the choice and highlights only the matching button.
    /// </summary>
    private void SwitchSelectBtn(int index)
    {
        _webParam = index;
        for (int i = 0; i < _selectBtnList.Count; ++i)
        {
            _selectBtnList[i].SetButtonState(i == index ? StateButton.BUTTON_STATE.HIGHLIGHT : StateButton.BUTTON_STATE.NORMAL);
        }
    }

    private void CreateMoneyPart(GameObject parent)
    {
        GameObject moneyPart = ComUICtrl.CreateObj(parent, new Vector3(0f, -46.9f, -1f), "MonetPart");
        _curGold = ComUICtrl.CreatText(moneyPart, new Vector3(-60.3f, 0f, - 1f), "CurGoldValue", string.Empty, Color.white);
        _curXiLianShi = ComUICtrl.CreatText(moneyPart, new Vector3(0f, 0f, -1f), "CurXiLianShiValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        _curYuanBao = ComUICtrl.CreatText(moneyPart, new Vector3(60.3f, 0f, -1f), "CurYuanBaoValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        ResetMoneyPart();
    }

    /// <summary>
    /// Re-reads gold, YuanBao and the XiLianShi count from UserInfo. A missing item entry shows 0.
    /// It is called after XiLian and cancel responses.
    /// </summary>
    private void ResetMoneyPart()
    {
        int itemNum;
        GameDataMng.UserInfo.userItem.TryGetValue((int)XiLian_ItemType.XiLianShi, out itemNum);
        _curGold.Text = string.Format(MLString.XiLian_DangQianYinLiang, GameDataMng.UserInfo.Gold);
        _curXiLianShi.Text = string.Format(MLString.XiLian_DangQianXiLianShi, itemNum);
        _curYuanBao.Text = string.Format(MLString.XiLian_DangQianYuanBao, GameDataMng.UserInfo.YuanBao);
    }

    /// <summary>
    /// Shows accept/cancel while the equipment has a nonzero PotentialAdd or FlawAdd. Otherwise,
    /// including when no equipment is set, it shows the XiLian/YanMo pair.
    /// </summary>
    private void CreateBtnPart(GameObject parent, OneEquipInfo equipInfo)
    {
        if (equipInfo != null && (equipInfo.PotentialAdd != 0 || equipInfo.FlawAdd != 0))
            CreateTwoBtn(parent);
        else CreateOneBtn(parent);
    }

    /// <summary>
    /// Lazily builds the XiLian/YanMo pair, shows it, refreshes the YanMo button's grey state, and
    /// hides the accept/cancel pair if one exists.
    /// </summary>
    private void CreateOneBtn(GameObject parent)
    {
        if (_oneBtnObj == null)
        {
            _oneBtnObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -59.73244f, -1f), "OneBtnObj");
            ComUICtrl.CreateTexButton(_oneBtnObj, new Vector3(-30f, 0f, 0f), Xilian, MLString.XiLian, "CommonBtnUI/button_H");
            _yanMoBtn = ComUICtrl.CreateTexButton(_oneBtnObj, new Vector3(30f, 0f, 0f), YanMo, MLString.XiLian_YanMo, "CommonBtnUI/button_H");
        }
        _oneBtnObj.SetActive(true);
        ChangeYanMoBtnState();

        if (_twoBtnObj != null)
            _twoBtnObj.SetActive(false);
    }

    /// <summary>
    /// Greys YanMo when the user holds no YanMo items, or when the equipment's YanMoNum has reached
    /// the grade's useMax; for example, a useMax of 5 with a YanMoNum of 5 greys it. With no limit
    /// config, only the item count decides.
    /// </summary>
    private void ChangeYanMoBtnState()
    {
        int itemNum;
        GameDataMng.UserInfo.userItem.TryGetValue((int)YanMo_ItemType.YanMo, out itemNum);
        
        if (itemNum <=0 || (_yanMoLimit != null && _yanMoLimit.useMax <= _equipInfo.YanMoNum))
            _yanMoBtn.SetGray();
        else _yanMoBtn.SetCommon();
    }

    /// <summary>
    /// Lazily builds the accept/cancel pair, shows it, and hides the XiLian/YanMo pair.
    /// </summary>
    private void CreateTwoBtn(GameObject parent)
    {
        if (_twoBtnObj == null)
        {
            _twoBtnObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -59.73244f, -1f), "TwoBtnObj");
            ComUICtrl.CreateTexButton(_twoBtnObj, new Vector3(-30f, 0f, 0f), ConfirmXilian, MLString.XiLian_JieShou, "CommonBtnUI/button_H");
            ComUICtrl.CreateTexButton(_twoBtnObj, new Vector3(30f, 0f, 0f), CancelXilian, MLString.XiLian_QuXiao, "CommonBtnUI/button_H");
        }
        _twoBtnObj.SetActive(true);

        if (_oneBtnObj != null)
            _oneBtnObj.SetActive(false);
    }

    /// <summary>
    /// Opens the chooser with the current selection marked. On a pick it runs ChooseEquip first, so
    /// _equipInfo already refers to the new equipment when the bar reads its XiLianExp, and then
    /// destroys the chooser.
    /// </summary>
    private void ImageBtnCallback()
    {
        ChooseEquipPage page = CreatePage<ChooseEquipPage>(false);
        page.Title = MLString.XiLian_ListTitle;
        page.SelectCard = _equipInfo;
        page.Init(
            (equipinfo) =>
            {
                ChooseEquip(equipinfo);

                if (equipinfo.CanXiLian())
                {
                    XiLianExpInfo info;
                    if (GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(equipinfo.XiLianLevel, out info))
                    {
                        // A level whose needExp is 0 shows a full bar and avoids the division
                        // below. A level missing from ExpConfig leaves the bar unchanged.
                        if (info.needExp == 0)
                        {
                            _xiLianExpBar.Bar.ProgressValue = 1f;
                        }
                        else
                        {

                            // Fraction of the current level filled; for example, XiLianExp 30 with
                            // needExp 120 gives 0.25, set as both start and target so the bar does
                            // not animate.
                            float per = ((float)_equipInfo.XiLianExp / (float)info.needExp);
                            _xiLianExpBar.Init(per, per);
                        }
                    }
                }
                else
                {
                    // Equipment that cannot be put through XiLian shows a full bar.
                    _xiLianExpBar.Init(1f, 1f);
                }
               
                Destroy(page.gameObject);
            }
            );
    }
    /// <summary>
    /// Central refresh, used for a new pick and again after each server response. _equipInfo and
    /// _yanMoLimit are set before Start2 because the button part reads them. The per-unit costs are
    /// loaded before the final CreateSelectbtn call, and that later call is what corrects the cost
    /// texts Start2 drew with the old prices on the first pick.
    /// </summary>
    private void ChooseEquip(OneEquipInfo equipInfo)
    {
        MyDebug.Assert(equipInfo != null, "Equip choosed is null");

        _equipInfo = equipInfo;
         // TryGetValue sets _yanMoLimit to null when this grade has no YanMo entry.
         GameDataMng.GameInfo.XiLianConfig.YanMoConfig.TryGetValue(equipInfo.Grade,out _yanMoLimit);
        if (_emptyObj != null)
        {
            Start2();
            Destroy(_emptyObj);
        }

        // The equipment icon is created once inside the slot button, scaled to fit, and
        // re-initialised for each selection.
        if (_equipImage == null)
        {
            _equipImage = ComUICtrl.CreateComponent<EquipCommon>(_imageBtn.transform, new Vector3( 0f, 0f, -2f));
            _equipImage.transform.localScale = new Vector3(1.405153f, 1.422718f, 1f);
        }
        _equipImage.Init(equipInfo);
        ResetAttr(equipInfo);
        ResetMinorAttr(equipInfo);

        //显示消耗，主要有元宝消耗以及银两消耗
        if (GameDataMng.GameInfo.XiLianConfig != null)
        {
            Dictionary<int, XiLianCost> tmp = GameDataMng.GameInfo.XiLianConfig.Cost;
            if (tmp != null)
            {
                // A grade without a cost entry keeps the previous per-unit prices.
                if (tmp.ContainsKey(_equipInfo.Grade))
                {
                    XiLianCost cost = tmp[_equipInfo.Grade];
                    _yuanBaoCostOne = cost.YuanBao;
                    _yinLiangCostOne = cost.Gold;
                }
            }
        }
        
       
        CreateSelectbtn(gameObject);
        CreateBtnPart(gameObject, equipInfo);
    }

    /// <summary>
    /// Shows the header texts, with the name formatted as "Name(LvN)" and the level line filled
    /// from XiLianLevel and Addition.
    /// </summary>
    private void ResetAttr(OneEquipInfo equipInfo)
    {
        _attrTextObj.SetActive(true);
        _equipName.Text = string.Format("{0}(Lv{1})", equipInfo.Name, equipInfo.Level);
        _xiLianLevel.Text = string.Format(MLString.XiLian_XiLianDengJi, equipInfo.XiLianLevel, equipInfo.Addition);
    }

	/// <summary>
	/// Sets every minor-panel text, then re-chains positions in order. Each label's x comes from
	/// the previous label's boundary, which only reflects the new text after it is assigned.
	/// </summary>
	private void ResetMinorAttr(OneEquipInfo equipInfo)
    {
        _minorAttr1.Text = OneEquipExt.GetMinorAttr1(equipInfo.MinorAttr1).Name + ":";
        _minorAttr2.Text = OneEquipExt.GetMinorAttr1(equipInfo.MinorAttr2).Name + ":";
        _minorAttrValue1.Text = string.Empty + equipInfo.MinorAttrValue1;
        _minorAttrValue2.Text = string.Empty + equipInfo.MinorAttrValue2;

        _potential.Text = MLString.XiLian_QianLi + ":";
        _potentialValue.Text = equipInfo.Potential.ToString();
        _flaw.Text = MLString.XiLian_XiaCi + ":";
        _flawValue.Text = equipInfo.Flaw.ToString();

        _minorAdd1.Text = processStr(equipInfo.MinorAdd1, 1);
        _minorAdd2.Text = processStr(equipInfo.MinorAdd2, 1);
        _potentialAdd.Text = processStr(equipInfo.PotentialAdd, 2);
        _flawAdd.Text = processStr(equipInfo.FlawAdd, 2);

        _minorAttrValue1.transform.localPosition = new Vector3(_minorAttr1.boundary.x + 1f, 0, -1f);
        _minorAdd1.transform.localPosition = new Vector3(_minorAttrValue1.boundary.x + 1f, 0f, -1f);
        _minorAttrValue2.transform.localPosition = new Vector3(_minorAttr2.boundary.x + 1f, 0, -1f);
        _minorAdd2.transform.localPosition = new Vector3(_minorAttrValue2.boundary.x + 1f, 0f, -1f);
        _potentialValue.transform.localPosition = new Vector3(_potential.boundary.x + 1f, 0, -1f);
        _potentialAdd.transform.localPosition = new Vector3(_potentialValue.boundary.x + 1f, 0f, -1f);
        _flawValue.transform.localPosition = new Vector3(_flaw.boundary.x + 1f, 0, -1f);
        _flawAdd.transform.localPosition = new Vector3(_flawValue.boundary.x + 1f, 0f, -1f);
        // English pins the first value label to a fixed x after the chained placement.
        if (GameConfig.Language == LanguageType.EN)
        {
            _minorAttrValue1.transform.localPosition = new Vector3(22.4815f, 0, -1f);
        }
    }

	/// <summary>
	/// Mirrors the bar's animated percent as whole-number text while the header is visible; for
	/// example, 0.426 shows as 43%.
	/// </summary>
	protected override void Update()
    {
        base.Update();
        if (_attrTextObj != null && _attrTextObj.activeSelf)
            _xiLianExp.Text = Math.Round(_xiLianExpBar.GetPercent() * 100f) + "%";
    }

	/// <summary>
	/// Runs the checks in order before sending. Potential and flaw both at or below zero are
	/// rejected first. Then comes the potential requirement, then the currency-specific tips, then
	/// items, then money, and only then the request.
	/// </summary>
	private void Xilian()
    {
        if(_equipInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.XiLian_XuanZeZhuangBei);
        }
        else
        {
            Cost curCost = CostList[_webParam];
            if (_equipInfo.Potential <= 0 && _equipInfo.Flaw <= 0)
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_BuNengXiLian);
                return;
            }
            // A single run needs 0 points and a ten-time run needs 50. YinLiang checks this
            // against Potential alone, while YuanBao checks it against Potential plus Flaw.
            int neededPoi = (curCost.Times == 1 ? 0 : curCost.Times) * 5;
            if (curCost.CostType == CostType.YinLiang && _equipInfo.Potential < neededPoi)
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_QianLiBuZu);
                return;
            }
            if (curCost.CostType == CostType.YuanBao && (_equipInfo.Potential + _equipInfo.Flaw) < neededPoi)
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_QianLiXiaCiBuZu);
                return;
            }
            // Reached, for example, by a single YinLiang run on equipment with no potential but
            // some flaw, which passes the checks above because 0 points are needed.
            if (curCost.CostType == CostType.YinLiang && _equipInfo.Potential <= 0)
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_YuanBaoXiLian);
            }
            else if (curCost.CostType == CostType.YuanBao && _equipInfo.Potential <= 0 && _equipInfo.Flaw <= 0)
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_BuNengXiLian);
            }
            else if (!curCost.CheckItem())
            {
                ComUICtrl.CreatePopTip(MLString.XiLian_XiLianDanBuZu);
            }
            else if (!curCost.CheckMoney())
            {
                curCost.LackOfMoneyTip();
            }
            else
            {
                // Sends the equipment ID, the currency as its integer value, and the repeat count.
                // XilianCallBack handles the response.
                WebRequestHelper.XiLian(XilianCallBack, _equipInfo.ID, (int)curCost.CostType, curCost.Times);
            }
        }
    }

    /// <summary>
    /// Opens a YanMo dialog when the user holds YanMo items and the equipment is still below the
    /// grade's useMax. Otherwise it pops the matching tip.
    /// </summary>
    private void YanMo()
    {
        int itemNum;
        
        if (GameDataMng.UserInfo.userItem.TryGetValue((int)YanMo_ItemType.YanMo, out itemNum) && itemNum > 0)
        {
            if (_yanMoLimit != null && _yanMoLimit.useMax > _equipInfo.YanMoNum)
            {
                GameObject go = ComUICtrl.CreateObj(gameObject, new Vector3(), "Dailog");
                // Converts a 640x960 screen area into local units so the background button,
                // centred on the dialog, covers the screen and blocks clicks behind it.
                float mid_width = 640f / UIManager.ScreenPos2LocalPos;
                float mid_height = 960f / UIManager.ScreenPos2LocalPos;
                // Places the dialog well in front of the page's other elements.
                float zPos = -501f;
                UIButton back = ComUICtrl.CreateBGButton(go, new Rect(-mid_width / 2, -mid_height / 2, mid_width, mid_height), null);
                back.transform.localPosition = new Vector3(0, 0, zPos);
                Goblin zi = Goblin.Create(go.transform, "UseItemBg", new Vector3(0, 0, zPos - 2), gbd_CommonBg.UseItem);
                ComUICtrl.CreatText(zi.gameObject, new Vector3(0f, 31.25f, -1),
                   "TipText", MLString.XiLian_YanMo, Color.white, 
                    FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99, 0, true);
                SpriteText contentText = ComUICtrl.CreatText(zi.gameObject, 
                new Vector3(-49.25f, 18.5f, -1), "contentText", 
                    string.Format(MLString.XiLian_YanMoTip,
                    1, itemNum,_yanMoLimit.addQL, _yanMoLimit.useMax - _equipInfo.YanMoNum), 
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 99, 0, true);

                const int offY = -26;
                NumberButton use = MyPanelBase.CreatePanel<NumberButton>(zi.transform, new Vector3(0f, -9, -1f));
                // The count ranges from 1 to the smallest of 99, the items held, and the remaining
                // uses; for example, 7 items with a useMax of 5 and a YanMoNum of 3 allows at most
                // 2.
                use.Init(1, Mathf.Min(new int[] { 99, itemNum, _yanMoLimit.useMax - _equipInfo.YanMoNum }), 1);
                // Rewrites the tip on each count change, with the potential gain scaled by the
                // chosen count.
                use.NumBerChangeDelegate = () =>
                {
                    contentText.Text = string.Format(MLString.XiLian_YanMoTip,
                    use.Num, itemNum, _yanMoLimit.addQL * use.Num, _yanMoLimit.useMax - _equipInfo.YanMoNum);
                };
                ComUICtrl.CreateImageButton(zi.gameObject, new Vector3(41.5f, -9.15f, -1f),
                    "CommonBtnUI/bottonjia_max", () =>
                    {
                        // Jumps the counter to its computed maximum.
                        use.Num = use.NumberMax;
                    });

                ComUICtrl.CreateTexButton(zi.gameObject, new Vector3(-25, offY, -1),
                    () =>
                    {
                        // The dialog is destroyed before the request is sent. On success only the
                        // minor panel and the YanMo button state are refreshed.
                        Destroy(go);
                        new WebRequest("userEquip", "equipYanMo", (msg) =>
                            {
                                ComUICtrl.CreatePopTip(MLString.XiLian_YanMoChengGong);
                                ResetMinorAttr(_equipInfo);
                                ChangeYanMoBtnState();
                            }, new string[]
                            {
                                "EquipID",_equipInfo.ID.ToString(),
                                "ItemNum",use.Num.ToString(),
                            });
                    }
                    , MLString.QUE_DING, "CommonBtnUI/button_H");
                ComUICtrl.CreateTexButton(zi.gameObject, new Vector3(25, offY, -1), () =>
                {
                    Destroy(go);
                }
                    , MLString.QU_XIAO, "CommonBtnUI/button_H");
            }
            else
                ComUICtrl.CreatePopTip(MLString.XiLian_YanMoDaoShangXian);
         }
        else
            ComUICtrl.CreatePopTip(MLString.XiLian_YanMoYuBuZu);
    }

    /// <summary>
    /// Accepts the pending result with mode 1. Level and experience are captured before the request
    /// so the callback can compute how far the bar must advance.
    /// </summary>
    private void ConfirmXilian()
    {
        bool isExpChange = _equipInfo.CanXiLian();
        int levelLast = _equipInfo.XiLianLevel;
        int expLast = _equipInfo.XiLianExp;
        XiLianExpInfo lastExpInfo;
        GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(levelLast, out lastExpInfo);

        WebRequestHelper.XiLianConfirm(_equipInfo.ID, 1, (msg) =>
            {
                if (isExpChange)
                {
                    XiLianExpInfo info;
                    GameDataMng.GameInfo.XiLianConfig.ExpConfig.TryGetValue(_equipInfo.XiLianLevel, out info);
                    float pre;
                    if(info.needExp == 0)
                    {
                        // When the new level needs no experience, the bar's target is the level
                        // itself; for example, going from level 2 at 60/120 (2.5) to a level-3 cap
                        // gives an advance of 0.5.
                        pre = (_equipInfo.XiLianLevel - (levelLast + (float)expLast / lastExpInfo.needExp));
                    }
                    else
                    {
                        // Advance in level units, new level plus fraction minus old level plus
                        // fraction; for example, going from 2 at 60/120 (2.5) to 3 at 30/100 (3.3)
                        // gives 0.8.
                        pre = ((float)_equipInfo.XiLianLevel
                            + ((float)_equipInfo.XiLianExp / info.needExp))
                            - (levelLast + (float)expLast / lastExpInfo.needExp);
                    }
                    _xiLianExpBar.PercentAdd = pre;
                }
                // Refreshes the whole page for the updated equipment. CreateBtnPart then selects
                // the button pair from its current PotentialAdd and FlawAdd.
                ChooseEquip(_equipInfo);
                CreateBtnPart(gameObject, _equipInfo);
            }
            );
    }

    /// <summary>
    /// Rejects the pending result with mode 2, then refreshes money, the equipment view and the
    /// button pair.
    /// </summary>
    private void CancelXilian()
    {
        WebRequestHelper.XiLianConfirm(_equipInfo.ID, 2, (msg) =>
        { 
            ResetMoneyPart();
            ChooseEquip(_equipInfo);
            CreateBtnPart(gameObject, _equipInfo);
        }
        );
    }

    /// <summary>
    /// Response to a XiLian request. It refreshes balances, redraws the equipment, and lets
    /// CreateBtnPart show accept/cancel if the equipment now has a nonzero PotentialAdd or FlawAdd.
    /// </summary>
    private void XilianCallBack(JsonData msg)
    {
        ResetMoneyPart();
        ChooseEquip(_equipInfo);
        CreateBtnPart(gameObject, _equipInfo);

    }
}
