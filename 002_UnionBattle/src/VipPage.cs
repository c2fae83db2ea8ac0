/*
 * Builds the VIP page from three parts. A top bar shows the player's VIP level and recharge
 * progress toward the next level, and a center panel holds recharge and daily welfare buttons. A
 * bottom box pages through each level's privilege text with left and right arrows. Start loads the
 * current level and the formatted descriptions first because the builders read them, and
 * updatePrivilegeList_All refreshes the bottom box whenever the shown level changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class VipPage : PageBase
{
    //buttom
    private UIScrollList mPrivilegeList_Cur;
    private UIScrollList mPrivilegeList_All;
    private SpriteText mVIPPrivilegeTitle;
    private SpriteText mPrivilegeDesc;
    /// <summary>
    /// Level from getVipInfo(false); it drives the progress bar and the default privilege page.
    /// </summary>
    private int mCurVipLevel;
    /// <summary>
    /// Highest level with a privilege text, one less than the VipList length.
    /// </summary>
    private int mVIPMaxLevel;
    /// <summary>
    /// Zero-based index into mVipPrivilegeDescList; the level shown is this index + 1.
    /// </summary>
    private int mPrivilegeIndex;
    private Dictionary<int, string> mVipPrivilegeDescList = new Dictionary<int, string>();
    private TexButton mPrivilegeLeftBtn;
    private TexButton mPrivilegeRightBtn;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public override void Start()
    {
        ComUICtrl.CreateTitle2(gameObject, -10, MLString.VIP_TEQUAN, string.Empty, null, MLString.FAN_HUI, () =>
        {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        }, FontSize.TITLE);//VIP特权

        mCurVipLevel = GameDataMng.UserInfo.getVipInfo(false).Level;

        // VipList entry 0 is skipped, so 11 entries give levels 1 to 10 and description keys 0 to
        // 9, each formatted with that level's Rmb; VipInfoList must hold an entry for each of
        // those levels.
        mVIPMaxLevel = MLString.VipList.Length - 1;
        for (int i = 1; i <= mVIPMaxLevel; i++)
        {
            mVipPrivilegeDescList[i - 1] = string.Format(MLString.VipList[i], GameDataMng.GameInfo.VipInfoList[i].Rmb);
        }

        createTopInfo();//top
        createVipPrivilege_Cur();//center
        createVIPPrivilege_All();//bottom
    }

    private void createTopInfo()
    {
        GameObject topObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 84.74f, -1), "TopInfo");
        Goblin.CreateSimple(topObj.transform, Vector3.zero, "CommonBg/tiaotiao_bg");

        Goblin.CreateSimple(topObj.transform, new Vector3(-51.58f, 0, -1), "MainPageInfo/vip_ico");
        SpriteText vip = ComUICtrl.CreatText(topObj, new Vector3(-51.58f, 0, -1), "VIP Level", "VIP " + GameDataMng.UserInfo.Vip, Color.white);

        GameObject progressObj = ComUICtrl.CreateObj(topObj.gameObject, new Vector3(-7.61f, 0, -10f), "ProgressObj", false);
        progressObj.transform.localScale = new Vector3(0.657f, 0.76f, 1f);

        ImageProgressBar progressBtn = ComUICtrl.CreatUIProgressBarBtn
         (progressObj, Vector3.zero, "RenWu/bar_long", 0, ProgressBarType.blue);

        float curValue;
        string curValueString;
        // The bar targets the next level's threshold: with 300 recharged and 500 required, it
        // fills to 0.6 and reads "300/500". At the top level there is no next entry, so the bar is
        // held just under full and the label uses the current level's threshold.
        int logicIndex = mCurVipLevel + 1;
        if (mCurVipLevel == mVIPMaxLevel)
        {
            curValue = 0.999f;
            --logicIndex;
        }
        else
        {
            curValue = (float)GameDataMng.UserInfo.AccRecharge / GameDataMng.GameInfo.VipInfoList[mCurVipLevel + 1].Rmb;
        }
        curValueString = GameDataMng.UserInfo.AccRecharge + "/" + GameDataMng.GameInfo.VipInfoList[logicIndex].Rmb;

        SpriteText LastValue = ComUICtrl.CreatText(topObj.gameObject, new Vector3(63f, 0, -2), "ProgressValue", curValueString, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f, true);
        ProChanged2 progress = ComUICtrl.CreateComponent<ProChanged2>(progressObj.transform, Vector3.zero);
        progress.Init(progressBtn, curValue, curValue);

    }

    private void createVipPrivilege_Cur()
    {
        GameObject curObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 3f + 42f, -1), "PrivilegeObj");
        Goblin cardObj = Goblin.CreateSimple(curObj.transform, new Vector3(-51f, -5.64f, -1), "Cards/zhugeke4");
        // The 180° turn about Y mirrors the card picture horizontally.
        cardObj.transform.Rotate(new Vector3(0, 180, 0));
        if (GameConfig.IsHdVer)
        {
            cardObj.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
        }
        else
        {
            cardObj.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
        }
        // The particle prefab is loaded from Resources, instantiated and parented under the panel,
        // then positioned in its local space.
        GameObject particle = (GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Particles/star_shine", typeof(GameObject)));
        particle.transform.parent = curObj.transform;
        particle.transform.localPosition = new Vector3(-12f, 6.68f, -5);

        Goblin.CreateSimple(curObj.transform, new Vector3(21.66f, 10.84f, -1), "vip/vip_privilege_bg");
        //VIP特权
        ComUICtrl.CreatText(curObj, new Vector3(-11.47f, 25.16f, -2), "VIPPrivilegeDesc", string.Format(MLString.VIPPrivilegeDesc, GameDataMng.GameInfo.VipInfoList[1].Rmb), Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 67f, 0f, true);
        //充值
        TexButton rechargeBtn = ComUICtrl.CreateTexButton(curObj, new Vector3(0, -20.84f, -1), () => { MainMenuMeths.CreateRechargePanel(); }
        , MLString.CHONG_ZHI, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        //每日奖励
        ComUICtrl.CreateTexButton(curObj, new Vector3(43.32f, -20.84f, -1), () =>
        {
            MainMenuMeths.Inst.GotoNovice(RewardType.VIPWelfareType);
        }
        , MLString.DailyWelfare, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    private void updatePrivilegeList_All()
    {
        // Arrows hide at either end of the list, which keeps mPrivilegeIndex within 0 to Count -
        // 1, since the arrow handlers only step the index.
        if (mPrivilegeIndex == 0)
        {
            mPrivilegeLeftBtn.gameObject.SetActive(false);
        }
        else
        {
            mPrivilegeLeftBtn.gameObject.SetActive(true);
        }

        if (mPrivilegeIndex == mVipPrivilegeDescList.Count - 1)
        {
            mPrivilegeRightBtn.gameObject.SetActive(false);
        }
        else
        {
            mPrivilegeRightBtn.gameObject.SetActive(true);
        }

        mPrivilegeDesc.Text = mVipPrivilegeDescList[mPrivilegeIndex];
        // Repositioned after the text changes so the list lays out its single item with the new
        // text.
        mPrivilegeList_All.RepositionItems();
        string title = string.Format(MLString.VIPPrivilege, mPrivilegeIndex + 1);
        // The page matching the player's own level gets a yellow color tag and the
        // MLString.DANG_QIAN prefix.
        if (mPrivilegeIndex + 1 == mCurVipLevel)
        {
            title = "[#ffff00]" + MLString.DANG_QIAN + title;
        }
        mVIPPrivilegeTitle.Text = title;

        //按钮
        mPrivilegeLeftBtn.Text = string.Format(MLString.VIPPrivilege, mPrivilegeIndex);
        // Arrow labels name the neighbouring levels: at index 2 the page shows level 3, the left
        // arrow label set above reads level 2, and this one reads level 4.
        mPrivilegeRightBtn.Text = string.Format(MLString.VIPPrivilege, mPrivilegeIndex + 2);

    }

    private void createVIPPrivilege_All()
    {
        // Opens on the player's own level, or on level 1 for a player at level 0.
        if (mCurVipLevel == 0)
        {
            mPrivilegeIndex = 0;
        }
        else
        {
            mPrivilegeIndex = mCurVipLevel - 1;
        }
        // The title created below starts from UserInfo.Vip + 1 and is overwritten by
        // updatePrivilegeList_All at the end of this method.
        GameObject curObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -29.32f, -5), "AllPrivilegeObj");
        //底图
        Goblin.Create(curObj.transform, "AllPrivilegeBox", Vector3.zero, gbd_comm.MessageBox);
        //VIP1 挑升
        mVIPPrivilegeTitle = ComUICtrl.CreatText(curObj.gameObject, new Vector3(0, 35, -1), "VIPPrivilegeTitle", string.Format(MLString.VIPPrivilege, GameDataMng.UserInfo.Vip + 1), Color.white);

        //左右跳转按钮
        mPrivilegeLeftBtn = ComUICtrl.CreateTexButton(curObj, new Vector3(-57.89f, -26.5f, -1), privilegeLeftBtnAction, string.Empty, "CommonBtnUI/jiantou_small", SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center);
        // The shared arrow texture is turned 180° about Y so this one points left.
        mPrivilegeLeftBtn.Btn.texture.transform.Rotate(0, 180, 0);
        mPrivilegeLeftBtn.spriteText.transform.localPosition = new Vector3(4, 0, -1);
        mPrivilegeLeftBtn.Btn.setBtnAreaOfTexScale(2, 1);

        mPrivilegeRightBtn = ComUICtrl.CreateTexButton(curObj, new Vector3(57.89f, -26.5f, -1), privilegeRightBtnAction, string.Empty, "CommonBtnUI/jiantou_small", SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center);
        mPrivilegeRightBtn.spriteText.transform.localPosition = new Vector3(-4, 0, -1);
        mPrivilegeRightBtn.Btn.setBtnAreaOfTexScale(2, 1);

        //Entry
        int size = 112;
        // English text gets a slightly wider list (115 instead of 112) and a matching left offset
        // for the description.
        if (GameConfig.Language == LanguageType.EN)
        {
            size = 115;
        }
        mPrivilegeList_All = ComUICtrl.CreateScrollList(curObj.gameObject, new Vector3(0, 4.31f, -1), "PrivilegeList_All", new Vector2(size, 45), true);
        // The list holds a single item whose text is swapped per page instead of one item per
        // level.
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        float offset = -1f * 56;
        if (GameConfig.Language == LanguageType.EN)
        {
            offset = -1f * 57.83018f;
        }

        mPrivilegeDesc = ComUICtrl.CreatText(item.gameObject, new Vector3(offset, -0.41f, -1), "PrivilegeDesc", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120f, 0f, true);
        if (GameConfig.Language == LanguageType.KR)
        {
            mPrivilegeDesc.transform.localScale = new Vector3(0.92f, 0.92f, 1f);
        }

        mPrivilegeList_All.AddItem(item);

        // Called last because it dereferences both arrows, the title, the description and the list
        // created above.
        updatePrivilegeList_All();
    }

    private void privilegeLeftBtnAction()
    {
        mPrivilegeIndex--;
        updatePrivilegeList_All();
    }

    private void privilegeRightBtnAction()
    {
        mPrivilegeIndex++;
        updatePrivilegeList_All();
    }
}
