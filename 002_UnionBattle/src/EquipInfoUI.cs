/*
 * Builds a detail page for one piece of equipment, showing its card, level and experience bar,
 * attributes, skill, element and drop source. Init must run before Start, because Start and every
 * step it calls read _equipInfo. ShowAttr creates the text fields _attribute, _minorAttr1,
 * _minorAttr2 and _yuan, and only then calls ResetSkill and ResetAttribute, which write into them.
 * The lock button sends a request, and lockCallback then picks the icon again from LockState and
 * runs LockAction. Enabled decides whether the action buttons are built, and _changeAct decides
 * between a change button and an identify button.
 */
using UnityEngine;

class EquipInfoUI : PageBase
{
    /// <summary>
    /// The item being shown; it is set by Init and read by every build step and button handler
    /// below.
    /// </summary>
    OneEquipInfo _equipInfo;
    SpriteText _yuan;
    SpriteText _attribute;
    SpriteText _minorAttr1;
    SpriteText _minorAttr2;
    /// <summary>
    /// Optional handler; when it is set and Enabled is true, a change button passes the current
    /// item to it, and it also enables the identify link in ResetSkill.
    /// </summary>
    System.Action<OneEquipInfo> _changeAct;
    /// <summary>
    /// Runs after a lock request comes back with "Succeed" and the icon has been updated.
    /// </summary>
    public System.Action LockAction;
    /// <summary>
    /// Must be set before Start runs; when it is false, no lock button and no upgrade, change or
    /// identify buttons are created.
    /// </summary>
    public bool Enabled = true;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public void Init(OneEquipInfo equipInfo, System.Action<OneEquipInfo> changeAct = null)
    {
        this._equipInfo = equipInfo;
        this._changeAct = changeAct;
    }

    /// <summary>
    /// Converts the raw attribute record with GameInfoHelp.GetOneEquipInfo and hands it to the
    /// other overload.
    /// </summary>
    public void Init(EquipOrgAttr equipInfo, System.Action<OneEquipInfo> changeAct = null)
    {
        this.Init(GameInfoHelp.GetOneEquipInfo(equipInfo), changeAct);
    }
        
    /// <summary>
    /// The title uses _equipInfo.Name and its right-hand button closes the page through
    /// DestroySelf.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreateTitle2(gameObject,-200,_equipInfo.Name, string.Empty, null, MLString.FAN_HUI, DestroySelf);
        ShowCard();
        ShowLevel();
        ShowAttr();
    }

    #region 卡牌和等级
    void ShowCard()
    {
        var card = ComUICtrl.CreateComponent<Equip317>(this.transform, new Vector3(-23.01715f, 46.63073f, -1f));
        card.Init(this._equipInfo);
    }

    /// <summary>
    /// This stays null when Enabled is false; lockCallback dereferences it, and the shown code
    /// passes lockCallback only from this button's click handler.
    /// </summary>
    ImageButton mLockBtn = null;

    void ShowLevel()
    {
        //等级
        GameObject bottomObj = ComUICtrl.CreateObj(gameObject, new Vector3(-18.213f, -1.7215f, -5), "LevelObj", false);
        (bottomObj).transform.localScale = new Vector3(0.9214121f, 0.9060869f, 1f);

        if (Enabled)
        {
            string tex = ComUICtrl.gUnlockIcon;
            // The icon shows the lock state at the moment the page is built.
            if (this._equipInfo.LockState)
            {
                tex = ComUICtrl.gLockIcon;
            }
            mLockBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(51.4f, -1.7215f, -20), tex, () =>
            {
                // Requests the opposite state: it sends 0 when the item is locked and 1 when it is
                // unlocked.
                WebRequestHelper.equipLock(this._equipInfo.ID, this._equipInfo.LockState ? 0 : 1, this.lockCallback);
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

            mLockBtn.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
        }

        //底部
        Goblin infoGoblin = Goblin.CreateSimple(bottomObj.transform, new Vector3(7.329959f, 0, 1), gbd_comm.BarBg);
        //等级数字

        NumberSprite infoLevelGoblin = ComUICtrl.CreateNumSprite(infoGoblin.gameObject, new Vector3(-45.00957f, -0.496457f, -1), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
        infoLevelGoblin.SetNumber(_equipInfo.Level.ToString());
        infoLevelGoblin.transform.localScale = new Vector3(0.6644286f, 0.7568906f, 1f);
        //装备的经验条
        float preFloat;

        // At the level cap the bar is always full, whatever the experience value.
        if (this._equipInfo.Level == _equipInfo.EquipOrgAttr.LevelCap)
        {
            preFloat = 1;
        }
        else
        {
            // Only the remainder of Exp modulo 100 is used; for example, Exp 250 gives 50 / 100f =
            // 0.5.
            preFloat = (this._equipInfo.Exp % 100) / 100f;
        }
        // The bar width scales from a full 443 units; a fraction of 0.5 gives a width of 221.5.
        Rect preRect = new Rect(0, 0, 443 * preFloat, 14);
        Goblin preGoblin = Goblin.CreateSimple(infoGoblin.transform, new Vector3(-37.27271f, -2.100139f, -1), preRect, gbd_comm.BarBorld);
        preGoblin.transform.localScale = new Vector3(0.965f, 1.2234f, 1f);

        //经验条上的 百分比数
        DJText rightNumber = ComUICtrl.CreateTextDJ(infoGoblin.gameObject, new Vector3(6.9f, 0f, -1), "Percent"
            , string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        // "MAX" appears when the fraction is 1; below the cap, Exp % 100 tops out at 99, so it is
        // otherwise truncated, and 0.567 shows as "56%".
        rightNumber.Text = Mathf.Approximately(preFloat, 1f) ? "MAX" : ((int)(preFloat * 100)) + "%";
    }
    #endregion

    #region 附魔, 洗炼 计算 技能 
    void ShowAttr()
    {
        GameObject attrObj = ComUICtrl.CreateObj(gameObject, new Vector3(-1.1919f, -55.484f, -1), "AttrObj", false);
        GameObject bottomObj = ComUICtrl.CreateObj(attrObj, new Vector3(-7.424315f, 13.72397f), "MainAttrObj", false);
        Goblin preGoblin = Goblin.CreateSimple(bottomObj.transform, new Vector3(45.47156f, 88.26125f, 1f), gbd_comm.TextBG1);
        preGoblin.transform.localScale = new Vector3(0.8434971f, 0.8434971f, 1f);
        // Raises the three attribute lines by 3.5 units.
        float runOff = 3.5f;

        _attribute = ComUICtrl.CreatText(bottomObj, new Vector3(30.6f , 112.5f + runOff), "Attribute"
            , string.Empty, Color.white, FontSize.SML
            , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);

        float firsrtWidth = 100;
        float firstOff = 97.5f + runOff;
        // For English, the first minor line narrows to width 32 and the second moves to a fixed y
        // of 95.4477, which does not include runOff.
        if (GameConfig.Language == LanguageType.EN)
        {
            firsrtWidth = 32;
            firstOff = 95.4477f;
        }

        _minorAttr1 = ComUICtrl.CreatText(bottomObj, new Vector3(30.6f , 105f + runOff), "MinorAttr1"
            , string.Empty, Color.white, FontSize.SML
            , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, firsrtWidth, 0);

        _minorAttr2 = ComUICtrl.CreatText(bottomObj, new Vector3(30.6f , firstOff), "MinorAttr2"
                , string.Empty, Color.white, FontSize.SML
                , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);

        Goblin weiWangIcon = Goblin.CreateSimple(bottomObj.transform, new Vector3(33, 67), "WenZi/shenjia");
        // The price is passed through ComUICtrl.ModifyZhanLi before it is displayed.
        var weiWang = ComUICtrl.CreatText(weiWangIcon.gameObject, new Vector3(12.78064f, 0), "WeiWangValue", ComUICtrl.ModifyZhanLi(this._equipInfo.Price)
                , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Out_Right_Middle, SpriteText.Alignment_Type.Left, 100, 0);
        //元素

        _yuan = ComUICtrl.CreatText(bottomObj.gameObject, new Vector3(30.6f , 88f), "Yuan"
            , string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 30, 0);

        // The tip divides each stored minor value by that attribute's Rate and formats it with
        // "F", so a value of 150 with a Rate of 100 shows as "1.50".
        ComUICtrl.CreateButtonText(bottomObj.gameObject, new Vector3(44.5f, 58.5f, -1), () =>
        {
            string str = string.Empty;
            var minorAttr = OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr1);
            str += MLString.COMMON_YELLOW + minorAttr.Name + ":[#ffffff]" + string.Format(minorAttr.Format, ((float)_equipInfo.MinorAttrValue1 / minorAttr.Rate).ToString("F")) + "\n";

            var minorAttr2 = OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr2);
            str += MLString.COMMON_YELLOW + minorAttr2.Name + ":[#ffffff]" + string.Format(minorAttr2.Format, ((float)_equipInfo.MinorAttrValue2 / minorAttr2.Rate).ToString("F")) + "\n";

            ComUICtrl.CreateDialogTip(this.gameObject, str, null, null, MLString.XiLian_XiLiangShuXing);
        }, MLString.XiLian_XiLiangShuXing, Color.yellow, FontSize.SML);

        //附魔 洗炼按钮
        if (Enabled)
        {
            SubObject btnObj = ComUICtrl.CreateObj(gameObject, Vector3.zero, "button", false).AddComponent<SubObject>();

            TexButton rongButton = ComUICtrl.CreateTexButton(btnObj.gameObject, new Vector3(-30, -57.13655f), () =>
            {
            // Upgradeability is checked again at click time, so the state when the button is
            // clicked decides between opening RongLianPage and showing the pop tip.
            if (_equipInfo.CanUpgrade())
            {
                RongLianPage page = PagesRoot.CreatePageAtRoot<RongLianPage>();
                page.Init(this._equipInfo, null);
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.Lev_Skill_Hight_Card);
            }
            }, MLString.RONG_LIAN, "CommonBtnUI/button_H");

            // Grays the button when the item cannot be upgraded at build time.
            if (!_equipInfo.CanUpgrade())
            {
                rongButton.SetGray();
            }

            //更换装备
            if (this._changeAct != null)
            {
                ComUICtrl.CreateTexButton(btnObj.gameObject, new Vector3(30, -57.13655f), () =>
                {
                    this._changeAct(this._equipInfo);
                }, MLString.GEN_HUAN, "CommonBtnUI/button_H");
            }
            else//建鼎
            {
                // The identify button appears only when there is no change handler, and it is
                // enabled only when Identify equals 1.
                var jianDingBtn = ComUICtrl.CreateTexButton(btnObj.gameObject, new Vector3(30, -57.13655f), () =>
                {
                    var page = PagesRoot.CreatePageAtRoot<JianDingPage>();
                    page.Init(this._equipInfo, null);
                }, MLString.JIAN_DING, "CommonBtnUI/button_H");

                jianDingBtn.controlIsEnabled = _equipInfo.Identify == 1;
            }
        }

        // Both calls fill fields created above, so they must come after those fields are created.
        this.ResetSkill();
        this.ResetAttribute();
    }

    /// <summary>
    /// Stacks the skill, skill description and drop lines top-down inside bg, adding each line's
    /// height plus 1 to deltaY, then shifts bg to offset the stack.
    /// </summary>
    void ResetSkill()
    {
        float runoff = -54.79305f;
        GameObject descObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, -29.31006f), "EquipDescObj");
        //底框
        Goblin.CreateSimple(descObj.transform, gbd_comm.TextBG1, new Rect(0, 0, 610f, 179f), "MainInfoBg").transform.localPosition = new Vector3(0, 0, 0);
        GameObject bg = ComUICtrl.CreateObj(descObj, new Vector3(0, 0, -1f), "EquipDesc");

        SpriteText jianDingText;
        float runOffY = 0.0f;
        float deltaY = 0;
        // The identify link appears only in change mode for an identifiable item; otherwise a hint
        // link opens the Equip_Up_Tip dialog.
        if (_changeAct != null && _equipInfo.Identify == 1)
        {
            jianDingText = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(45, runOffY - deltaY), () =>
            {
                var page = PagesRoot.CreatePageAtRoot<JianDingPage>();
                page.Init(this._equipInfo, null);
            }, MLString.QianWang_JianDing, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Out_Left_Middle);
        }
        else
        {
            jianDingText = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(45, runOffY - deltaY), () =>
            {
                ComUICtrl.CreateDialogTip(this.gameObject, MLString.Equip_Up_Tip);
            }, MLString.XIAO_TI_SHI, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Out_Left_Middle);
        }

        Goblin line = Goblin.CreateSimple(jianDingText.transform, new Vector3(0f, -5.983799f, -1), "comm/bg_Fang4");
        line.SetCellColor(Color.yellow);
        // The yellow underline is stretched horizontally to the link text's width.
        line.transform.localScale = new Vector3(jianDingText.boundary.x, 0.2f);

        string skillDesc = MLString.COMMON_YELLOW_3 + MLString.ZhuanJin_JI + MLString.COMMON_WHITE;
        EquipSkillInfo skillInfo;
        if (GameDataMng.GameInfo.EquipSkill.TryGetValue(this._equipInfo.SkillID, out skillInfo))
        {
            string color = null;
            // Skill levels 1 to 5 each get a colour; any other level leaves color null, which
            // string concatenation treats as empty, so the name gets no colour prefix.
            switch (_equipInfo.SkillLevel)
            {
                case 1:
                    color = MLString.COMMON_GREEN;
                    break;
                case 2:
                    color = MLString.COMMON_BlUE;
                    break;
                case 3:
                    color = MLString.COMMON_ZI;
                    break;
                case 4:
                    color = MLString.COMMON_GOLD;
                    break;
                case 5:
                    color = MLString.TIAOZHAN_ORANGE;
                    break;
            }
            skillDesc += color + skillInfo.Name + string.Format(MLString.Xing, _equipInfo.SkillLevel) + MLString.COMMON_WHITE;
            SpriteText skillNameText = ComUICtrl.CreatText(bg.gameObject, new Vector3(runoff, runOffY - deltaY, -1), "SkillInfo", skillDesc, Color.white, FontSize.SML
                , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
            deltaY += skillNameText.boundary.y + 1;

            string descStr = EquipEffect.GetSkillDescr(this._equipInfo);
            SpriteText skillText = ComUICtrl.CreatText(bg.gameObject, new Vector3(runoff, runOffY - deltaY, -1), "SkillDescr", descStr, Color.white, FontSize.SML
                , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, GameConfig.Language == LanguageType.EN ? 120 : 94, 0);

            deltaY += skillText.boundary.y + 1;
        }
        else
        {
            if (_equipInfo.Identify == 1)
            {
                skillDesc += MLString.KeJianDing;
            }
            else
            {
                skillDesc += MLString.NOTHING;
            }
            SpriteText skillText = ComUICtrl.CreatText(bg.gameObject, new Vector3(runoff, runOffY - deltaY, -1), "SkillInfo", skillDesc, Color.white, FontSize.SML
                , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0);
            deltaY += skillText.boundary.y + 1;
        }

        //元素
        string fate = MLString.TIAOZHAN_ORANGE + MLString.ZhuanJin_WuJiang + "\n";
        // Shows the fate card's name; if there is none, it shows the identify hint only when
        // Identify is 1, and otherwise just the header.
        if (this._equipInfo.FateCard != null)
        {
            fate += MLString.COMMON_WHITE + this._equipInfo.FateCard.Name;
        }
        else
        {
            if (_equipInfo.Identify == 1)
            {
                fate += MLString.COMMON_GREEN + MLString.KeJianDing;
            }
        }

        _yuan.Text = fate;

        string equipDrop = _equipInfo.EquipOrgAttr.EquipDrop;
        // The drop line is added only when EquipDrop is non-empty, and Korean text gets a narrower
        // width of 100.
        if (!string.IsNullOrEmpty(equipDrop))
        {
            equipDrop = MLString.COMMON_YELLOW_3 + MLString.ChuangGuanDrop + MLString.COMMON_WHITE + equipDrop;
            float firsrtWidth = 120;
            if (GameConfig.Language == LanguageType.KR)
            {
                firsrtWidth = 100;
            }

            SpriteText dropDesc = ComUICtrl.CreatText(bg.gameObject, new Vector3(runoff, runOffY - deltaY, -1), "DropDesc", equipDrop, Color.white, FontSize.SML
                , SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, firsrtWidth, 0);
            deltaY += dropDesc.boundary.y + 1;
        }
        // Raises bg by half the total height; for example, a total deltaY of 40 moves it up by 20.
        bg.transform.localPosition = new Vector3(0, deltaY / 2, -1);
    }

    /// <summary>
    /// Shows the main attribute under its type label and both minor attributes; both minor names
    /// come from GetMinorAttr1, and the values are the raw stored numbers, while the tip divides
    /// them by Rate.
    /// </summary>
    void ResetAttribute()
    {
        _attribute.Text = MLString.COMMON_YELLOW_3 + EquipEffect.GetAttrStr_1(_equipInfo.Type) + ": " + MLString.COMMON_WHITE + _equipInfo.Attribute;
        _minorAttr1.Text = MLString.COMMON_YELLOW_3 + OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr1).Name + "：[#ffffff]" + this._equipInfo.MinorAttrValue1;
        _minorAttr2.Text = MLString.COMMON_YELLOW_3 + OneEquipExt.GetMinorAttr1(_equipInfo.MinorAttr2).Name + "：[#ffffff]" + this._equipInfo.MinorAttrValue2;
    }
    #endregion
    /// <summary>
    /// Places num star sprites 7 units apart, starting at x = -31.48355, so a num of 3 puts them
    /// near -31.48, -24.48 and -17.48; zero or a negative num places none.
    /// </summary>
    void CreatStar(Transform parent, int num)
    {
        if (num > 0)
        {
            float runOff = -31.48355f;
            for (int i = 0; i < num; i++)
            {
                Vector3 pos = new Vector3(runOff, -30.27364f, -10);
                Goblin.CreateSimple(parent, pos, "CardGroupItem/Star2");
                runOff += 7;
            }
        }
    }

    #region 洗练
    /// <summary>
    /// Any result other than "Succeed" leaves the icon unchanged and skips LockAction; on success,
    /// the icon is chosen again from the item's current LockState.
    /// </summary>
    void lockCallback(LitJson.JsonData msg)
    {
        if ("Succeed" != (string)msg["result"])
        {
            return;
        }
        string tex = ComUICtrl.gUnlockIcon;
        
        if (this._equipInfo.LockState)
        {
            tex = ComUICtrl.gLockIcon;
        }
        mLockBtn.SetTextureDynamic(tex);
        if(LockAction != null)
        {
            LockAction();
        }
    }
    #endregion
}
