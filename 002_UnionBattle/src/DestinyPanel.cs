/*
 * Shows a page where the player picks a seed card, sees the destiny card linked to it, and asks
 * the server for a pairing paid with either soulStoneNum or yxtNum. Start builds the seed button,
 * the tap area over the destiny slot, the destiny card slot, the two counters, the request buttons
 * and the background. The seed must be loaded before createDestinyCard runs, because that method
 * reads seedCardInfo. Choosing a card in the selection list stores it in seedCardInfo and calls
 * UpdateUI, which redraws both card slots and their name labels. A confirmed request goes through
 * WebRequestHelper.JieYuan to executeMission, which opens a DestinyTurnTable and then shows the
 * reward panel when the spin ends.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class DestinyPanel : PageBase
{
    /// <summary>
    /// The values are cast to int and sent as the request type, so USE_HUN_YU sends 0 and USE_YXT
    /// sends 1; reordering them changes what the server receives.
    /// </summary>
    enum JieYuanType
    {
        USE_HUN_YU,
        USE_YXT
    }

    /// <summary>
    /// Cached counts filled by updateSoulStoneNum; the button callbacks check these cached values,
    /// so they are only as current as the last refresh.
    /// </summary>
    private int soulStoneNum;
    private int yxtNum;
    private TexButton jieyuanBtn;
    private TexButton yxtJieyuanBtn;
    private ImageButton mainCardBtn;
    private ImageButton destinyCardBtn;
    private Goblin destinyCard;
    private Goblin add;
    private Goblin destinyBg;
    private SpriteText curSoulNum;
    private SpriteText costSoulNum;
    private SpriteText curYingXiongTieNum;
    private SpriteText awardTimesText;
    private SpriteText getAwardWujiang;
    private CardCommon mainCardImg;
    private CardCommon destinyCardImg;
    private AsyncTextureSprite destinyCardBg;
    private SpriteText cardNameText1;
    private SpriteText cardNameText2;
    /// <summary>
    /// Stays null until UserInfo.DestinyCardID is loaded or a card is picked; every callback that
    /// uses it checks for null first.
    /// </summary>
    private OneCardInfo seedCardInfo; //mainCard
    private int destinyCardId;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Returns the remaining DestinyAward count, or 0 when the player is below the unlock level or
    /// the count is not positive. For example, level 30 with an award of 3 gives 3, and an award of
    /// -1 gives 0.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.JieYuanUnlockLv)
        {
            return 0;
        }
        if (GameDataMng.UserInfo.DestinyAward > 0)
        {
            return GameDataMng.UserInfo.DestinyAward;
        }
        return 0;
    }

    public override void Start()
    {
        // createDestinySeedBtn must run before createDestinyCard, because the second method reads
        // the seedCardInfo that the first one loads.
        base.Start();
        createDestinySeedBtn();
        createDestinyCardInfoBtn();
        createDestinyCard();
        createSoulStoneNumText();
        createJieyuanBtn();
        createBG();
    }

    public void createDestinyCardInfoBtn()
    {

        // Uses the same position as the slot made in createDestinyCard; it is scaled to 23 and
        // coloured clear, so it only catches taps on that slot.
        destinyCardBtn = ComUICtrl
            .CreateImageButton(gameObject,
                               new Vector3(35.35527f, 17.51401f, -5), "blackwhite/white", () => { cardInfoBtnCallback(); });
        destinyCardBtn.transform.localScale = new Vector3(23f, 23f, 1f);
        destinyCardBtn.setColor(Color.clear);
    }

    public void cardInfoBtnCallback()
    {
        if (seedCardInfo != null)
        {
            // The destiny lookup is keyed by the base id. Nothing opens when there is no seed or
            // when the lookup returns 0 or less.
            int orgCardId=getCardOrgIdWithoutConm(seedCardInfo);
            MyDebug.Log("seed card id : " + orgCardId);
            if (GameInfoHelp.GetDestinyCardId(orgCardId)>0)
            {
                //have destiny card
                destinyCardId = GameInfoHelp.GetDestinyCardId(orgCardId);
                OneCardInfo seedCard = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[destinyCardId]);
                CardInfoPage cardInfoPage = PagesRoot.CreatePage<CardInfoPage>(false);
                cardInfoPage.Init(seedCard);
                cardInfoPage.Enabled = false;
            }
        }
    }

    public void createBG()
    {
        destinyBg = Goblin.CreateSimple(transform, new Vector3(0, 0, 17), "JiangLi/jieyuanBG");
    }

    public void createDestinySeedBtn()
    {
        // A DestinyCardID of 0 means no stored seed, so seedCardInfo stays null and the empty slot
        // is shown.
        if (GameDataMng.UserInfo.DestinyCardID!=0)
        {
            seedCardInfo = GameInfoHelp.GetOneCardInfo(GameDataMng.UserInfo.DestinyCardID);
        }
        int tHFontSize;
        #region Language
        // Picks the label font size by language: 26 for TH, 28 for VN and 38 for all others. The
        // value is passed as the last argument to CreateImageButton.
        if (GameConfig.Language == LanguageType.TH)
        {
            tHFontSize = 26;
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            tHFontSize = 28;
        }
        else
        {
            tHFontSize = 38;
        }
        #endregion
        mainCardBtn = ComUICtrl
            .CreateImageButton(gameObject,
                               new Vector3(-35.35527f, 17.51401f), "ZhuangBei/kuang", () => {
                                   // The list comes from GetMainCardSelectList and the current
                                   // seed is preselected. The callback stores the choice, redraws
                                   // the slots, and only then destroys the list page.
                                   YuanWuJiangSelectList wujiangChoosePage = CreatePage<YuanWuJiangSelectList>(false);
                                   wujiangChoosePage.CardList = GetMainCardSelectList();
                                   wujiangChoosePage.TitleText = MLString.Select_YuanWujiang;
                                   wujiangChoosePage.SelectCard = seedCardInfo;
                                   wujiangChoosePage.Init(delegate(OneCardInfo mainCard) {
                                        seedCardInfo = mainCard;
                                        UpdateUI();
                                        UnityEngine.Object.Destroy(wujiangChoosePage.gameObject);
                                   });
                               }, MLString.Select_WuJiang, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, tHFontSize);
        mainCardBtn.spriteText.transform.localPosition = new Vector3(0, -10);
        mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite>();
        // This plus icon marks the empty slot; UpdateUI destroys it the first time a card is
        // chosen.
        add = Goblin.CreateSimple
            (mainCardBtn.transform, new Vector3(0, 0, -5), "MainPageInfo/icon_Add");
        Vector3 p = add.transform.position;
        p.z = -50f;
    }

    private void createDestinyCard()
    {
        destinyCard = Goblin.CreateSimple(transform, new Vector3(35.35527f, 17.51401f), "ZhuangBei/kuang");
        destinyCardImg = ComUICtrl.CreateComponent<CardCommon>(destinyCard.transform, new Vector3(0, 0, -1));
        // With no seed, the slot shows a blank card and a prompt. The prompt's size argument is 40
        // in EN and 70 in every other language.
        if (seedCardInfo == null)
        {
            float size = 70f;
            if (GameConfig.Language == LanguageType.EN)
            {
                size = 40f;
            }

            destinyCardImg.Init(new OneCardInfo(), false, false, true);

            getAwardWujiang = ComUICtrl.CreatText
                    (destinyCardImg.gameObject, new Vector3(0, -7.026571f, -1f), "HuoDeJieYuanWuJiang", MLString.HUO_QU_JIE_YUAN_WU_JIANG,
                     Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, size, 0, true);
            getAwardWujiang.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        }
        else
        {
            // With a seed, destinyCardImg is only initialised when a destiny card exists;
            // otherwise this method leaves it uninitialised.
            destinyCardImg.NotShowArms = false;
            int orgCardId=getCardOrgIdWithoutConm(seedCardInfo);
            MyDebug.Log("seed card id : "+orgCardId);
            if (GameInfoHelp.GetDestinyCardId(orgCardId)>0)
            {
                //have destiny card
                destinyCardId = GameInfoHelp.GetDestinyCardId(orgCardId);
                destinyCardImg.Init(destinyCardId, true, false, false);
            }

        }
        destinyCardImg.transform.localScale = new Vector3(1.44f, 1.44f, 1f);
    }

    private void createSoulStoneNumText()
    {
        GameObject curSoulNumObj = new GameObject("Soul Stone Text");
        curSoulNumObj.transform.parent = gameObject.transform;
        curSoulNumObj.transform.localPosition = new Vector3(0, -16.81377f, 10);

        // In EN both titles move to x 51.2618; other languages use 42.80283 and 46.93438.
        float curSoulNumGoblinX = 42.80283f;
        float curYingXiongTieNumGoblinX = 46.93438f;
        if (GameConfig.Language == LanguageType.EN)
        {
            curSoulNumGoblinX = 51.2618f;
            curYingXiongTieNumGoblinX = 51.2618f;
        }
        Vector3 curSoulNumGoblinPos = new Vector3(curSoulNumGoblinX, 77.86491f, 0);
        Vector3 curSoulNumTextPos = new Vector3(1.503941f, 0, 0);
        Vector3 curYingXiongTieNumGoblinPos = new Vector3(curYingXiongTieNumGoblinX, 70.24702f, 0f);
        Vector3 curYingXiongTieNumTextPos = new Vector3(0, -41.13469f, 0f);

        Goblin curRMBGoblin = Goblin.CreateSimple(curSoulNumObj.transform, new Vector3(43.58076f, 72.94795f, 1), "CommonBg/DestinyMoneyBG");
        // The colour is RGBA 135, 8, 13, 200 scaled into the 0 to 1 range.
        curRMBGoblin.SetCellColor(new Color(135f / 255, 8f / 255, 13f / 255, 200f / 255), 0, 0);
        curRMBGoblin.transform.localScale = new Vector3(1, 1, 1f);

        // In KR the soulStoneNum title and curSoulNum are never created, so curSoulNum stays null;
        // updateSoulStoneNum guards its write with the same language check.
        if (GameConfig.Language != LanguageType.KR)
        {
            SpriteText curSoulNumTitle = ComUICtrl.CreatText
                    (curSoulNumObj, curSoulNumGoblinPos, "currentSoulStone", MLString.DANG_QIAN_HUN_YU,
                     Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
            curSoulNum = ComUICtrl.CreatText
                    (curSoulNumTitle.gameObject, curSoulNumTextPos, "currentSoulNum", "0",
                     Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }
        if (GameConfig.Language == LanguageType.KR)
        {
            // In KR the yxtNum title moves to (54.09284, 73.9819), because it is the only counter
            // shown.
            curYingXiongTieNumGoblinPos = new Vector3(54.09284f, 73.9819f, 0);
        }
        SpriteText curYingXiongTieNumTitle = ComUICtrl.CreatText
                (curSoulNumObj, curYingXiongTieNumGoblinPos, "currentYiongXiongTie", MLString.JIE_YUAN_PANEL_CURRENT_YING_XIONG_TIE,
                 Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        curYingXiongTieNum = ComUICtrl.CreatText
              (curYingXiongTieNumTitle.gameObject, curSoulNumTextPos, "currentYingXiongTieNum", "0",
               Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        // Fills both counters right away so they are not left at "0".
        updateSoulStoneNum();
    }

    private void createJieyuanBtn()
    {
        // KR has no jieyuanBtn; only the yxt button exists there, and it is moved to x -3, near
        // the centre.
        if (GameConfig.Language != LanguageType.KR)
        {
            jieyuanBtn = ComUICtrl
                .CreateTexButton(gameObject,
                                 new Vector3(30f, -48.06578f, -90), jieyuanBtnCallback,
                                 MLString.JIE_YUAN_PANEL_HUN_YU_JIE_YUAN, "CommonBtnUI/button_H",
                                 SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        }
        yxtJieyuanBtn = ComUICtrl
            .CreateTexButton(gameObject,
                             new Vector3(-30f, -48.06578f, -90), yxtJieYuanBtnCallback,
                             MLString.JIE_YUAN_PANEL_YING_XIONG_TIE_JIE_YUAN, "CommonBtnUI/button_H",
                             SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        if (GameConfig.Language == LanguageType.KR)
        {
            yxtJieyuanBtn.transform.localPosition = new Vector3(-3f, -48.06578f, -90);
        }
    }

    /// <summary>
    /// The checks run in this order: no seed gives a tip. No remaining DestinyAward gives a tip at
    /// VIP 10 or above, or else a dialog leading to the VIP welfare page. Too little soulStoneNum
    /// gives a dialog leading to GotoLianHuaLu. Otherwise a confirm dialog sends the request.
    /// </summary>
    private void jieyuanBtnCallback()
    {
        if (seedCardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.XIAN_XUAN_ZE_JIE_YUAN_WU_JIANG);
            return;
        }
        // gradeLevel indexes JieYuanCost, and it is lowered by one when ComN is 4 or more. For
        // example, Grade 5 with ComN 4 uses index 4, and Grade 5 with ComN 2 uses index 5.
        int gradeLevel = seedCardInfo.Grade;
        if (seedCardInfo.ComN >= 4)
        {
            gradeLevel -= 1;
        }
        if (GameDataMng.UserInfo.DestinyAward <= 0)
        {
            if (GameDataMng.UserInfo.Vip >= 10)
            {
                    ComUICtrl.CreatePopTip(MLString.JIE_YUAN_CI_SHU_YONG_WAN);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, MLString.TIP_DESTINY_VIP, MLString.DESTINY_PAGE_CHONG_ZHI_vip, () => { gotoVipFuli(); });
            }
        }
        else
        {
            // For example, soulStoneNum 300 against a cost of 500 gives -200, which opens the
            // shortage dialog.
            if (soulStoneNum - GameDataMng.GameInfo.JieYuanCost[gradeLevel] < 0)
            {
                    ComUICtrl.CreateDialog(gameObject, MLString.HunYuBuZu, MLString.JIE_YUAN_QU_LIAN_HUA, () => { MainMenuMeths.Inst.GotoLianHuaLu(); });
            }
            else
            {
                // The format arguments are the cost, the VIP level and the remaining DestinyAward
                // count, in that order.
                ComUICtrl
                    .CreateDialog(gameObject, string.Format(MLString.JIE_YUAN_PANEL_QUE_REN_HUN_YU, GameDataMng.GameInfo.JieYuanCost[gradeLevel], GameDataMng.UserInfo.Vip,
                                                            GameDataMng.UserInfo.DestinyAward),
                                  MLString.QUE_REN, () => { WebRequestHelper.JieYuan(seedCardInfo.ID,(int)JieYuanType.USE_HUN_YU,executeMission); });
            }
        }
    }

    private void yxtJieYuanBtnCallback()
    {
        if (seedCardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.XIAN_XUAN_ZE_JIE_YUAN_WU_JIANG);
            return;
        }
        // At least one is needed. With yxtNum 0 the check gives -1 and opens the buy dialog that
        // leads to the shop.
        if (yxtNum - 1 < 0)
        {
                ComUICtrl.CreateDialog(gameObject, MLString.JIE_YUAN_PANEL_YXT_BU_ZU, MLString.Buy, () => { gotoMarket(); });
        }
        else
        {
                ComUICtrl.CreateDialog(gameObject, MLString.JIE_YUAN_QUE_REN_YXT, MLString.QUE_REN, () => 
                                       { WebRequestHelper.JieYuan(seedCardInfo.ID,(int)JieYuanType.USE_YXT,executeMission); });
        }
    }

    /// <summary>
    /// Builds the candidate list from the user's cards in dictionary order. It skips OrgCardID 5001
    /// through 5018 and keeps only cards with Grade above 3.
    /// </summary>
    private List<OneCardInfo> GetMainCardSelectList()
    {
        List<OneCardInfo> ret = new List<OneCardInfo>();
        foreach (KeyValuePair<int, OneCardInfo> info in GameDataMng.UserInfo.cards)
        {
            OneCardInfo onCard = null;
            GameDataMng.UserInfo.cards.TryGetValue(info.Key, out onCard);
            if (onCard.OrgCardID > 5000 && onCard.OrgCardID < 5019)
            {
                //filter 5001 to 5018
                continue;
            }
            if (onCard.Grade > 3)
            {
                ret.Add(onCard);
            }
        }
        return ret;
    }

    /// <summary>
    /// On the first call, creates the seed image and its name label; on later calls, re-inits them.
    /// It then looks up the destiny card for the seed's base id and shows it with its name, or
    /// resets the slot to a blank card.
    /// </summary>
    public void UpdateUI()
    {
        if (add != null)
        {
            // The add field is not set to null, but Unity's overloaded == treats a destroyed
            // object as null, so later calls skip this Destroy.
            Destroy(add.gameObject);
        }
        if (seedCardInfo!=null)
        {
            if (mainCardImg == null)
            {
                // Parented to mainCardBtn so the image sits inside the button's frame; the button
                // itself still receives the taps.
                mainCardImg = ComUICtrl.CreateComponent<CardCommon>(mainCardBtn.transform, new Vector3(0, 0, -1));
                mainCardImg.Init(seedCardInfo, true, false, false);
                mainCardImg.transform.localScale = new Vector3(1.4153070f, 1.432999f, 1f);
                if (cardNameText1==null)
                {
                    cardNameText1 = ComUICtrl.CreatText
                            (mainCardImg.gameObject, new Vector3(0f, -16.16763f, -5), "CardName", seedCardInfo.Name,
                             Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
                    cardNameText1.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                    var goblin1 = Goblin.CreateSimple(cardNameText1.transform, new Vector3(0, 0, 1), "comm/name_bg");
                    goblin1.transform.localScale = new Vector3(1, 0.68f, 1f);
                }
                else
                {
                cardNameText1.Text = seedCardInfo.Name;
                }
                
            }
            else
            {
                mainCardImg.Init(seedCardInfo, true, false, false);
                if (cardNameText1!=null)
                {
                cardNameText1.Text = seedCardInfo.Name;
                }
            }
            
            int orgCardId = getCardOrgIdWithoutConm(seedCardInfo);
            MyDebug.Log("seed card id : " + orgCardId);
            MyDebug.Log("comN "+seedCardInfo.ComN);
            if (GameInfoHelp.GetDestinyCardId(orgCardId) > 0)
            {
                //have destiny card
                destinyCardId = GameInfoHelp.GetDestinyCardId(orgCardId);
                destinyCardImg.Init(destinyCardId, true, false, false);
                OneCardInfo destinyCardInfo = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[destinyCardId]);
                if (cardNameText2 == null)
                {
                    cardNameText2 = ComUICtrl.CreatText
                            (destinyCardImg.gameObject, new Vector3(0f, -16.16763f, -5), "CardName", destinyCardInfo.Name,
                             Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
                    cardNameText2.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                    var goblin = Goblin.CreateSimple(cardNameText2.transform, new Vector3(0, 0, 1), "comm/name_bg");
                    goblin.transform.localScale = new Vector3(1, 0.68f, 1f);
                    if (getAwardWujiang != null)
                    {
                        // Clears the "select a card" prompt, because the slot now shows a real
                        // card.
                        getAwardWujiang.Text = string.Empty;
                    }
                }
                else
                {
                    cardNameText2.Text = destinyCardInfo.Name;
                    if (getAwardWujiang != null)
                    {
                        getAwardWujiang.Text = string.Empty;
                    }
                }
            }
            else
            {
                destinyCardImg.Init(new OneCardInfo(), false, false, true);
            }
        }
    }
	
    /// <summary>
    /// JsonToObject fills these fields by matching JSON keys, so the names must match the server's
    /// response keys.
    /// </summary>
    public class MsgFormat {
        public string	result;
        public int	CardId;
        public int	CardNum;
        public bagReward	Reward;
    }

    /// <summary>
    /// Success needs a result of "Succeed" plus a positive CardId and CardNum; any other reply
    /// shows the failure tip.
    /// </summary>
    private void executeMission(JsonData msg ) {
        MsgFormat msgFormat = GameDataMng.JsonToObject<MsgFormat>(msg);
        MyDebug.Assert(msgFormat.Reward != null, "Assert error!");
        if ("Succeed"==msgFormat.result)
        {
            if (msgFormat.CardId<=0 || msgFormat.CardNum <= 0)
            {
                ComUICtrl.CreatePopTip(MLString.JIE_YUAN_SHI_BAI);
                return;
            }
            DestinyTurnTable table = ComUICtrl.CreateComponent<DestinyTurnTable>(transform, new Vector3(0f, 0f, -100f));
            table.RewardCardId = msgFormat.CardId;
            table.RewardNum = msgFormat.CardNum;
            // Makes both linked cards appear on the wheel. For example, with seed base 1200 and
            // destiny 1300, a reward of 1200 gives FakeCardId 1300, and a reward of 1300 gives
            // FakeCardId 1200.
            if (msgFormat.CardId == getCardOrgIdWithoutConm(seedCardInfo))
            {
                table.FakeCardId = destinyCardId;
            }
            else
            {
            	table.FakeCardId = getCardOrgIdWithoutConm(seedCardInfo);
            }
            // DestinyTurnTable runs this after the spin. Closing the reward panel then destroys
            // the wheel.
            table.EndAct = delegate() {
                BaoXiang l = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -300f));
                l.SetData(msgFormat.Reward, () => { UnityEngine.Object.Destroy(table.gameObject); });
            };
            // The counters are refreshed here, while the wheel is still spinning.
            updateSoulStoneNum();
            if (awardTimesText != null)
            {
                awardTimesText.Text = string.Format(MLString.JIN_RI_JIE_YUAN, GameDataMng.UserInfo.DestinyAward);
            }
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.JIE_YUAN_SHI_BAI);
        }
        
    }

    /// <summary>
    /// A missing "result" key leaves the string empty, which counts as failure. The reward panel is
    /// shown only when a "reward" key is present.
    /// </summary>
    private void jieyuanCallback(JsonData data)
    {
        string result = string.Empty;
        if (data.ContainsKey("result"))
        {
            result = (string)data["result"];
        }
        if (result == "Succeed")
        {
            if (data.ContainsKey("reward"))
            {
                bagReward reward = GameDataMng.JsonToObject<bagReward>(data["reward"]);
                MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0f, 0f, -37)).SetData(reward);
            }
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.JIE_YUAN_SHI_BAI);
        }
    }

    /// <summary>
    /// Strips the ComN offset: subtracts ComN times 200, capped at 800 once ComN is above 4. For
    /// example, 1650 with ComN 2 gives 1250, 2100 with ComN 6 gives 1300, and ComN 0 leaves the id
    /// unchanged.
    /// </summary>
    public static int getCardOrgIdWithoutConm(OneCardInfo info)
    {
        int orgCardId = info.ComN > 4 ? info.OrgCardID - 800 : info.OrgCardID - info.ComN * 200;
        return orgCardId;
    }

    /// <summary>
    /// Reads item keys 37 and 48 from userItem; TryGetValue writes 0 when a key is missing. In KR
    /// the curSoulNum label is not written because it does not exist there.
    /// </summary>
    private void updateSoulStoneNum()
    {
        Dictionary<int, int> userMoney = GameDataMng.UserInfo.userItem;
        userMoney.TryGetValue(37, out soulStoneNum);
        if (GameConfig.Language != LanguageType.KR)
        {
            curSoulNum.Text = soulStoneNum.ToString();
        }
        userMoney.TryGetValue(48, out yxtNum);
        curYingXiongTieNum.Text = yxtNum.ToString();
    }

    protected override void Update()
    {
        base.Update();
    }

    private void gotoVipFuli()
    {
        MainMenuMeths.Inst.GotoNovice(RewardType.VIPWelfareType);
    }

    private void gotoMarket()
    {
        MainMenuMeths.Inst.SetShop();
    }
}
