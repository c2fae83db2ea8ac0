/*
 * Builds the card's detail panel in Start from the OneCardInfo given to Init: the card art and
 * frame, a level and experience bar, and the attribute column. It also draws a summed equipment
 * minor-attribute tip, the skill text and the action buttons. Init must run before Start, because
 * every Show method reads _cardInfo, and Enabled must be set by then too, since ShowAttr only adds
 * the lock and bottom buttons when it is true. Pressing the lock button sends
 * WebRequestHelper.cardLock; lockCallback then redraws the icon and notifies the enclosing
 * CardInfoPage through LockAction.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 武将属性信息
/// </summary>
class CardInfoPanel : MyPanelBase
{
    OneCardInfo _cardInfo;
    private CardInfoPage parent;
    /// <summary>
    /// Optional callback; when set, the right-hand bottom button passes the card back through it
    /// instead of opening an upgrade page.
    /// </summary>
    System.Action<OneCardInfo> _changeAct;
    /// <summary>
    /// Container for the attribute rows and the minor-attribute tip button, created in ShowAttr.
    /// </summary>
    GameObject _obj1;

    //按钮解锁
    ImageButton mLockBtn;

    //界面出现方式
    public bool Enabled = true;//是否能操作
    public float Time = 0.5f;
    public iTween.EaseType EaseType = iTween.EaseType.linear;
    bool _isItween = false;
    int _state = 2;

    CardInfoPage Parent
    {
        // Looks up the enclosing CardInfoPage on first use and caches it; if none is found it
        // stays null, and lookups repeat on later reads.
        get { return parent ?? (parent = PageBase.GetParent<CardInfoPage>(gameObject)); }
    }

    /// <summary>
    /// Only stores the arguments; nothing is drawn until Start, so calling Init after Start has no
    /// visible effect.
    /// </summary>
    public void Init(OneCardInfo cardInfo, System.Action<OneCardInfo> changeAct = null)
    {
        _cardInfo = cardInfo;
        _changeAct = changeAct;
    }

    public override void Start()
    {
        // The base setup runs first, then the three sections are built in order; ShowAttr reads
        // fields that must already be set (Enabled, _changeAct).
        base.Start();

        ShowCard();
        ShowLevel();
        ShowAttr();
    }

    void ShowCard()
    {
        // All three texture cells go on one new GB_Goblin_Info: cell 1 holds the art, cell 0 the
        // background, and cell 2 a frame chosen by Grade.
        GB_Goblin_Info cardBG = SelectGbInfo();

        //武将大图
        cardBG.SetCellTexture("Cards/" + _cardInfo.Image, 1);

        //武将背景
        cardBG.SetCellTexture("CardBG/" + _cardInfo.ImageBg, 0);

		//武将框
		cardBG.SetCellTexture("CommonBg/card_kuang_" + _cardInfo.Grade,2);
		Card317 card = ComUICtrl.CreateComponent<Card317>(transform, new Vector3(-21.03049f, 44.81847f));
		card.transform.localScale = new Vector3(1.05f, 1.05f, 1);
		card.Init(_cardInfo, true);
    }

    void ShowLevel()
    {
        Vector3 pos = new Vector3(-21.5f, -4, -5);
        GameObject levelObj = ComUICtrl.CreateObj(this.gameObject, pos, "LevelObj");
        levelObj.transform.localScale = new Vector3(0.9214121f, 0.9060869f, 1);

        //经验条bg
        Goblin ebbg = Goblin.CreateSimple(levelObj.transform, new Vector3(7.329959f, 0f, 1f), "comm/expbar");

        //等级
        NumberSprite level = ComUICtrl.CreateNumSprite(ebbg.gameObject, new Vector3(-45.00957f, -0.496457f, -1), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
        // Level is shown plus one, so a stored level of 0 displays as 1.
        level.SetNumber((_cardInfo.Level + 1).ToString());
        level.transform.localScale = new Vector3(0.6644286f, 0.7568906f, 1);

        //经验条
        float exp;
        // At the cap the bar is forced full; otherwise only the remainder of Exp modulo 100
        // counts, e.g. Exp 250 gives 50/100 = 0.5.
        if (_cardInfo.Level == _cardInfo.MaxLevel)
        {
            exp = 1;
        }
        else
        {
            exp = (_cardInfo.Exp % 100) / 100f;
        }

        #region 经验条
        // Bar width scales the full 443 units by exp, e.g. 0.5 gives 221.5 wide, height fixed at
        // 14.
        Rect rect = new Rect(0, 0, 443 * exp, 14);
        Goblin jt = Goblin.CreateSimple(ebbg.transform, new Vector3(-37.27271f, -2.100139f, -1), rect, "comm/jindutiao");
        jt.transform.localScale = new Vector3(0.965f, 1.2234f, 1);
        #endregion
        //百分比
        SpriteText spriteText = ComUICtrl.CreatText(ebbg.gameObject, new Vector3(6.9f, 0f, -2f), "Percent", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        // Below the cap exp stays under 1 for non-negative Exp, so "MAX" appears only at the cap;
        // 0.5 shows as "50%" because the cast truncates.
        spriteText.Text = Mathf.Approximately(exp, 1) ? "MAX" : (int)(exp * 100) + "%";
    }

    void ShowAttr()
    {
        GameObject obj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, -49.524f), "AttrObj");
        GameObject attrMainObj = ComUICtrl.CreateObj(obj, new Vector3(-7.424315f, 13.72397f, 0), "MainAttrObj");
        GameObject attrValueMainObj = ComUICtrl.CreateObj(attrMainObj, new Vector3(47.20672f, 80.86716f, -10), "MainAttrValueObj");
        ImageButton lv = ComUICtrl.CreateImageButton(attrValueMainObj, Vector3.zero, "comm/txtbg1", null, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		lv.transform.localScale = new Vector3(0.8434971f,0.8434971f, 1f);


        int attrIndex = 0;
        //属性值显示位置
        float attrX = -54.79305f;
        // English text is shifted 5 units further left for the skill lines below.
        if (GameConfig.Language == LanguageType.EN)
        {
            attrX = -59.8125f;
        }
        float obj1Y = -12.96703f;
        // Rows step down by attrHeight from attrY: index 0 at 28.31, 1 at 20.31, and the seventh
        // row (index 6, the Price line, which does not increment) lands at -19.69.
        float attrY = 28.31184f;
        float attrHeight = 8;
        float attrZ = -1;
        _obj1 = ComUICtrl.CreateObj(attrValueMainObj, Vector3.zero, "Obj1");

        //解锁按钮
        if (Enabled)
        {
            string lockIcon = ComUICtrl.gUnlockIcon;
            // Icon reflects the current LockState; the same rule is reused in lockCallback after a
            // successful request.
            if (_cardInfo.LockState)
            {
                lockIcon = ComUICtrl.gLockIcon;
            }
            mLockBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(48, -4, -20), lockIcon, () =>
            {
                    // Sends the opposite of the current state, 1 to lock an unlocked card and 0 to
                    // unlock, and reads LockState again at click time.
                    WebRequestHelper.cardLock(_cardInfo.ID, _cardInfo.LockState ? 0 : 1, lockCallback);
            });
            mLockBtn.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }

        //攻击
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.GONG_1 + ":[#FFFFFF]" + (_cardInfo.Attack + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.AttackType)), string.Empty);

        //防
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.FANG_1 + ":[#FFFFFF]" + (_cardInfo.Defence + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.DefenceType)), string.Empty);

        //血
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.XUE_1 + ":[#FFFFFF]" + (_cardInfo.HP + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.HPType)), string.Empty);

        //暴击，闪避，免中
        int baoji = GameDataMng.GameInfo.CardOtherAttr.CARD_BJ;
        // These three percentages come from GameDataMng.GameInfo and do not depend on _cardInfo,
        // so every card shows the same values.
        int shanbi = GameDataMng.GameInfo.CardOtherAttr.CARD_DS;
        int mianzhong = GameDataMng.GameInfo.CardOtherAttr.CARD_MZ;
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.BAO_JI + ":[#FFFFFF]" +baoji+"%" , string.Empty);
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.DUO_SHAN + ":[#FFFFFF]" + shanbi + "%", string.Empty);
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex++, attrZ), MLString.COMMON_YELLOW_3 + MLString.MING_ZHONG + ":[#FFFFFF]" + mianzhong + "%", string.Empty);

        //军饷
        CreateOneAttr(_obj1, new Vector3(obj1Y, attrY - attrHeight * attrIndex, attrZ), MLString.COMMON_YELLOW_3 + MLString.WEI_WANG + ":[#FFFFFF]" + _cardInfo.Price, string.Empty);

        //洗练属性
        Dictionary<int, int> minorAttrs = new Dictionary<int, int>();

        // Sums both minor-attribute slots of every non-null equip by attribute id, so two equips
        // each adding 50 and 30 to id 3 yield one entry 3 → 80.
        foreach (OneEquipInfo einfo in _cardInfo.Equips)
        {
            if (einfo != null)
            {
                if (minorAttrs.ContainsKey(einfo.MinorAttr1))
                {
                    minorAttrs[einfo.MinorAttr1] += einfo.MinorAttrValue1;
                }
                else
                {
                    minorAttrs.Add(einfo.MinorAttr1, einfo.MinorAttrValue1);
                }
                if (minorAttrs.ContainsKey(einfo.MinorAttr2))
                {
                    minorAttrs[einfo.MinorAttr2] += einfo.MinorAttrValue2;
                }
                else
                {
                    minorAttrs.Add(einfo.MinorAttr2, einfo.MinorAttrValue2);
                }
            }
        }

        List<int> keysList = new List<int>(minorAttrs.Keys);
        // Ascending order by id so the tip lists attributes in a stable order.
        keysList.Sort((int x1, int x2) => { return x1 - x2; });

        string message = string.Empty;
        // With no equips, or only null ones, the tip shows a fixed no-attribute message instead of
        // an empty string.
        if (keysList.Count == 0)
        {
            message = MLString.CardInfo_NoMinorAttr;
        }
        else
        {
            for (int x = 0; x < keysList.Count; x++)
            {
                int minorAttr = keysList[x];
                MinorAttrInfo minorAttrInfo = OneEquipExt.GetMinorAttr1(minorAttr);
                // The summed value is divided by the attribute's Rate and printed with the
                // fixed-point "F" format into its Format string, e.g. 80 with Rate 10 becomes
                // "8.00", one line per id.
                message += MLString.COMMON_YELLOW + minorAttrInfo.Name + ":[#ffffff]" + string.Format(minorAttrInfo.Format, (minorAttrs[minorAttr] / (float)minorAttrInfo.Rate).ToString("F"))+"\n";
            }
        }

        // The lambda reads message, which is complete by now because it is built above before the
        // button exists.
        ComUICtrl.CreateButtonText(_obj1, new Vector3(0, -29.5f, -1), () => { ComUICtrl.CreateDialogTip(gameObject, message, null, null, MLString.XiLian_XiLiangShuXing); }, MLString.XiLian_XiLiangShuXing, Color.yellow);

        //信息背景
        Goblin infoBg = Goblin.CreateSimple(obj.transform, gbd_comm.TextBG1, new Rect(0, 0, 610, 134), "MainInfoBg", GBE_Anchor.MiddleCenter);
        infoBg.transform.localPosition = new Vector3(0, 20.2222f);
        Goblin.CreateSimple(infoBg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 602, 128), "comm/bg_Fang4", GBE_Anchor.MiddleCenter).SetCellColor(new Color(1f, 1f, 1f, 0.21568628f));

        #region 技能
        string skillMessage = MLString.NOTHING;

        // Without a first skill, skillMessage keeps MLString.NOTHING and no description text is
        // created.
        OneSkillInfo skillInfo1 = _cardInfo.SkillInfo1;
        if (skillInfo1 != null)
        {
            //技能名
            skillMessage = string.Format("{0}({1}/{2})", skillInfo1.Name, _cardInfo.SkillLevel1, skillInfo1.LevelCap);
            //概率
            float pro = (_cardInfo.SkillLevel1 - 1) * skillInfo1.EffectGrowth + skillInfo1.Effect;
            // For skill ID 130 the effect is divided by 10 and fills placeholder {0}, with the
            // chance in {1}; e.g. level 3, Effect 100, EffectGrowth 20 gives 140, shown as 14.
            if (skillInfo1.ID == 130)
            {
                pro = ((_cardInfo.SkillLevel1 - 1) * skillInfo1.EffectGrowth + skillInfo1.Effect) / 10.0f;
            }
            // Default order: {0} is the chance, (level-1)*ProGrowth+Pro, e.g. level 3, Pro 20,
            // ProGrowth 5 gives 30; {1} is the effect.
            string descr = string.Format(skillInfo1.Desc, (_cardInfo.SkillLevel1 - 1) * skillInfo1.ProGrowth + skillInfo1.Pro, (_cardInfo.SkillLevel1 - 1) * skillInfo1.EffectGrowth + skillInfo1.Effect);
            if (skillInfo1.ID == 130)
            {
                descr = string.Format(skillInfo1.Desc, pro, (_cardInfo.SkillLevel1 - 1) * skillInfo1.ProGrowth + skillInfo1.Pro);
            }
            // The wrap width widens from 94 to 120 for English.
            ComUICtrl.CreatText(infoBg.gameObject, new Vector3(attrX, 3.201687f, -1), "SkillDescr", descr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, GameConfig.Language == LanguageType.EN ? 120 : 94, 0, true);
        }

        SpriteText skillLvUp = ComUICtrl.CreateButtonText(obj, new Vector3(45, 27.74613f, -1), () =>
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.Card_Up_Tip);
        }, MLString.RUHE_TISHENG, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, false);

        Goblin line = Goblin.CreateSimple(skillLvUp.transform, new Vector3(0, -2.771423f), "comm/bg_Fang4");
        line.SetCellColor(Color.yellow);
        // The underline's x-scale is the text's boundary width, so it spans exactly the link text.
        line.transform.localScale = new Vector3(skillLvUp.boundary.x, 0.2f);

        ComUICtrl.CreatText(infoBg.gameObject, new Vector3(attrX, 10.67143f, -1), "SkillInfo", MLString.COMMON_YELLOW_3 + MLString.WUJIANG_INFO5 + ":[#ffffff]" + skillMessage, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);
        #endregion

        // Bottom buttons share a plain "button" child so they sit under this panel's transform.
        if (Enabled)
        {
            GameObject btnParent = new GameObject("button");
            btnParent.transform.parent = transform;

            //训练
            TexButton xunlianBtn = ComUICtrl.CreateTexButton(btnParent.gameObject, new Vector3(-30, -57.13655f, 0), () =>
            {
                XunLianPage xunLian = PagesRoot.CreatePageAtRoot<XunLianPage>();
                xunLian.MainCard(_cardInfo);
            }, MLString.XUN_LIAN, "CommonBtnUI/button_H");

            //觉醒
            TexButton GradeBtn;

            //替换
            if (_changeAct != null)
            {
                // In change mode GradeBtn gets no controlIsEnabled rule here, so it is enabled
                // unless the OrgCardID check below turns it off.
                GradeBtn = ComUICtrl.CreateTexButton(btnParent.gameObject, new Vector3(30,-57.13655f, 0), () =>
                {
                    _changeAct(_cardInfo);
                }, MLString.GEN_HUAN, "CommonBtnUI/button_H");
            }
            else
            {
                GradeBtn = ComUICtrl.CreateTexButton(btnParent.gameObject, new Vector3(30, -57.13655f, 0), () =>
                {
                    // ComN below 4 opens JueXingPage, otherwise TuPoPage; the button label is
                    // chosen by the same test so it matches the page opened.
                    if(_cardInfo.ComN < 4)
                    {
                        JueXingPage jueXing = PagesRoot.CreatePageAtRoot<JueXingPage>();
                        jueXing.MainCard(_cardInfo);
                    }
                    else
                    {
                        TuPoPage tupoPage =PagesRoot.CreatePageAtRoot<TuPoPage>();
                        tupoPage.MainCardInfo = _cardInfo;
                    }
                    
                }, _cardInfo.ComN < 4 ? MLString.JUE_XING : MLString.TuPo, "CommonBtnUI/button_H");
				// Enabled only when Grade is above 0 and IsBreakThroughMax returns false.
				GradeBtn.controlIsEnabled = _cardInfo.Grade > 0 && !_cardInfo.IsBreakThroughMax();
            }

            // OrgCardID 5001 to 5019 inclusive disables both buttons, overriding the rule set
            // above.
            if (_cardInfo.OrgCardID < 5020 && _cardInfo.OrgCardID >= 5001)
            {
                xunlianBtn.controlIsEnabled = false;
                GradeBtn.controlIsEnabled = false;
            }
        }
    }

    /// <summary>
    /// Joins type and value with a white colour tag into one text object; the calls here pass the
    /// whole label in type and an empty value.
    /// </summary>
    GameObject CreateOneAttr(GameObject parent, Vector3 pos, string type, string value)
    {
        SpriteText spriteText = ComUICtrl.CreatText(parent, pos, "AttrName", type + " [#ffffff]" + value, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        return spriteText.gameObject;
    }

    GB_Goblin_Info SelectGbInfo()
    {
        return new GB_Goblin_Info(gbd_comm.CommonCard_B);
    }

    /// <summary>
    /// Places num stars in a row 7 units apart starting at x -31.48, e.g. 3 stars at -31.48, -24.48
    /// and -17.48; zero or negative num draws nothing.
    /// </summary>
    void CreatStar(Transform parent, int num)
    {
        if (num > 0)
        {
            float x = -31.48355f;
            for (int i = 0; i < num; i++)
            {
                Vector3 pos = new Vector3(x, -30.27364f, -10);
                Goblin.CreateSimple(parent, pos, "CardGroupItem/Star2");
                x = x + 7;
            }
        }
    }

    private void lockCallback(JsonData msg)
    {
        // Any result other than "Succeed" leaves the icon and the parent untouched.
        if ("Succeed" != (string)msg["result"])
        {
            return;
        }

        string lockIcon = ComUICtrl.gUnlockIcon;
        if (_cardInfo.LockState)
        {
            lockIcon = ComUICtrl.gLockIcon;
        }
        // Redraws from LockState as it stands when the reply arrives, using the same icon rule as
        // ShowAttr.
        mLockBtn.SetTextureDynamic(lockIcon);

        // The parent page is told only when one is found and it has a LockAction set.
        if (Parent != null && Parent.LockAction != null)
        {
            Parent.LockAction();
        }
    }
}
