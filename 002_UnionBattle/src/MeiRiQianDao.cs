/*
 * Builds a panel that lays out one reward cell per configured day and lets the user claim the
 * current day's reward. The cells are built from GameDataMng.UserInfo.MeiRiQianDaoConfig: days
 * already past are stamped and grayed, and the entry for the current day is remembered in
 * _curRewardBG and _curRewardBag. The claim button sends a web request, and on success it stamps
 * that cell, grays the controls and opens a BaoXiang panel that drives the guide steps. A second
 * class spins an eight-slot wheel built from UserInfo.LoginAwardRand with an eased animation,
 * stops with the slot of its _reward at the top and then fires EndAct once.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

class MeiRiQianDaoPanel : MyPanelBase
{
    /// <summary>
    /// The claim button, made by CreateBottom or CreateBottom25; Request grays it once the server
    /// accepts the claim.
    /// </summary>
    ImageButton _btn;

    /// <summary>
    /// Reward of the current day's entry, found in CreateRewards and passed to the bottom strip and
    /// to BaoXiang.
    /// </summary>
    bagReward _curRewardBag;
    /// <summary>
    /// Cell of the current day's entry; CreateBottom and AniEffect draw the stamp on it, so
    /// CreateRewards must have set it before either runs.
    /// </summary>
    Goblin _curRewardBG;

    /// <summary>
    /// Optional callback from SetData, run after a successful claim and before the controls are
    /// grayed.
    /// </summary>
    System.Action _backAction;
	/// <summary>
	/// Card data of the last card shown by SetKaPaiRewardImage; each entry overwrites it.
	/// </summary>
	private CardOrgAttr _cardInfo ;

	/// <summary>
	/// Spinning ring behind the button; only CreateBottom25 sets it, so the parts of Request that
	/// depend on it run only in that layout.
	/// </summary>
	Goblin _btnBg;
	/// <summary>
	/// Text that CreateBottom25 creates, which gets the claimed marker appended to it.
	/// </summary>
	DJText _rewardContent;

	/// <summary>
	/// 第0行和第1行要交替切换颜色
	/// </summary>
	Color[] _colors = new Color[] { new Color(131f / 255, 131f / 255, 131f / 255),
		new Color(146f / 255, 109f / 255, 102f / 255), };

    public MeiRiQianDaoPanel()
    {
    }

    /// <summary>
    /// 检测是否是有点进去要显示的
    /// </summary>
    /// <returns>-1:不可能（config null）; 1:可能; 0:肯定没</returns>
    public static int CheckClickNum()
    {
        // A missing config or an empty day list means the panel has nothing to show.
        if (GameDataMng.UserInfo.MeiRiQianDaoConfig == null ||
            GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData == null ||
            GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData.Count == 0)
            return -1;

        // The config is present, so the answer depends only on whether the reward is still
        // claimable.
        if (GameDataMng.UserInfo.LoginAward == LoginAwardType.Lingqu)
            return 1;

        return 0;
    }
	
	/// <summary>
	/// Must be called before the claim succeeds; a null action is allowed and skipped.
	/// </summary>
	public void SetData(System.Action action = null)
	{
		_backAction = action;
	}
	
    public override void Start()
    {
        // The reward cells and the button are built before the guide check, because CheckGuide is
        // passed _btn, which CreateRewards creates.
        base.Start();
        CreateRewards(GameDataMng.UserInfo.MeiRiQianDaoConfig);
		if (GuidePage.isGuiding && GameDataMng.UserInfo.LoginAward == LoginAwardType.Lingqu)
		{
			GuidePage.CheckGuide(null,GuidePage.GuideType.ClickSign,_btn,null);
		}
		else
		{
			// If there is nothing to claim, the guide is switched off rather than left waiting on
			// a disabled button.
			GuidePage.isGuiding = false;
		}
	}

	/// <summary>
	/// Bottom bar for the layout with up to seven days: a text button that claims when the reward
	/// is claimable, and otherwise a stamp on the current cell and a gray button with no callback.
	/// </summary>
	void CreateBottom(Vector3 pos)
	{
		_btn = ComUICtrl.CreateTexButton(this.gameObject, pos, null, MLString.QIAN_DAO, "CommonBtnUI/button_H",
			SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center, 
			FontSize.None, 30).Btn;

		if (GameDataMng.UserInfo.LoginAward == LoginAwardType.Lingqu)
            _btn.ButtonCallBack = Request;
        else
        {
            // _curRewardBG is only set by CreateRewards, which calls this method after its loop
            // has finished.
            Goblin.CreateSimple(_curRewardBG.transform, new Vector3(0, 0, -4f), "HuoDong/shoudao"
                , null, GBE_Anchor.MiddleCenter);
            _btn.SetGray();
            _btn.ButtonCallBack = null;
        }
    }

	/// <summary>
	/// Bottom strip for the longer layout: the current reward icon, its text and a round button
	/// with a rotating ring. The strip shows the claimed state right away if nothing is left to
	/// claim.
	/// </summary>
	void CreateBottom25(Vector3 pos)
	{
		var goblin = Goblin.Create(transform, "tishi", pos,gbd_comm.JiangliKuang);

		// ConfirmReward sets the count through this ref, but the strip doesn't show it.
		int n = 0;
		GameObject popRewardObj = ConfirmReward(goblin.gameObject, _curRewardBag , false, Vector3.zero, false, ref n);
		popRewardObj.transform.localPosition = new Vector3(-44.33815f, 0, -5);
		popRewardObj.transform.localScale = new Vector3(0.9458579f, 0.9458579f, 1);
		Goblin.CreateSimple(popRewardObj.transform, new Vector3(0f, 0f, 1f), "HuoDong/xiaofange_1"
			, null, GBE_Anchor.MiddleCenter);
		_btn = ComUICtrl.CreateImageButton(goblin.gameObject, new Vector3(46.5592f, 0, -5), "JiangLi/ling", null, string.Empty,
		                                   SpriteText.Anchor_Pos.Middle_Center,
			SpriteText.Alignment_Type.Center, 100, 1f);
		_btn.transform.localScale = new Vector3(0.6829591f, 0.6829591f, 1);

		// The control is only live while the reward is claimable; the if below chooses between the
		// spinning ring and the gray, marked state from this flag.
		_btn.controlIsEnabled = GameDataMng.UserInfo.LoginAward == LoginAwardType.Lingqu;

		_btnBg = Goblin.CreateSimple(_btn.transform, new Vector3(1.712166f, 0, 1), "JiangLi/ling_bg"
			, null, GBE_Anchor.MiddleCenter);
		_rewardContent = ComUICtrl.CreateTextDJ(goblin.gameObject, new Vector3(-31.24784f, 0.8445435f, -1), "RewardContent",
		                                        MLString.JinRi_DengLu_JiangLi + "\n" + bagRewardExt.GetStr(_curRewardBag),
			Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left,
			SpriteText.Alignment_Type.Left, 100, 0);

		if (_btn.controlIsEnabled)
		{ 
			// Rotates the ring by -360 degrees about z every 10 seconds and loops forever; Request
			// removes this iTween component once the claim succeeds.
			iTween.RotateAdd(_btnBg.gameObject, iTween.Hash("z", - 360, "time", 10, "easeType", iTween.EaseType.linear,
			                                                 "loopType", iTween.LoopType.loop));
		}
		else
		{
			_btnBg.SetGray();
			_rewardContent.Text += "[#ff0000]("+ MLString.YI_LING_QU +")";
		}
			
		// Disables the control as soon as the request is sent, so it cannot be sent again while
		// the server reply is pending; a failed reply leaves it disabled.
		_btn.ButtonCallBack = delegate()
		{
			Request();
			_btn.controlIsEnabled = false;
		};
	}
	
	void Request()
	{
		// Blocks input for one second while the request is in flight.
		MainMenuMeths.Inst.CreateTempDisableInputBtn(1.0f);
		MeiRiQianDaoConfig config = GameDataMng.UserInfo.MeiRiQianDaoConfig;
		
		// The stage and day sent are read from the config at the time of the click.
		WebRequestHelper.AwardQiandao(config.Stage, config.Day, delegate(JsonData msg){
			// Only a result of "Succeed" changes the UI; any other result leaves the panel as it
			// was.
			if (msg["result"].Equals("Succeed"))
			{
				AniEffect();
				if (_backAction != null)
					_backAction();
				
				// The null checks let this callback run in both layouts: the ring and text exist
				// only after CreateBottom25.
				if (_btn != null)
				{
					_btn.SetGray();
					_btn.ButtonCallBack = null;
					
					if (_btnBg != null)
					{
						var it = _btnBg.GetComponent<iTween>();
						if (it != null)
						{
							Destroy(it);				
						}
						
						_btnBg.SetGray();
						_rewardContent.Text += "[#ff0000]("+ MLString.YI_LING_QU +")";
					}
				}
			}
		});
	}

    /// <summary>
    /// Picks a layout from the number of days. Up to seven days use a three-column grid with the
    /// last entry shown double size, and otherwise a five-column grid is used. For each entry the
    /// method builds a cell, stamps claimed days, records the current day and adds the reward icon
    /// and its count.
    /// </summary>
    void CreateRewards(MeiRiQianDaoConfig config)
    {
        GameObject rewardsObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, -15.23398f, -1), "RewardObj");
        Goblin goblin;

        // Carries over from one entry to the next: it turns true at a claimed day and only the
        // current-day entry clears it, so it decides whether each icon is drawn gray.
        bool isReward = false;
        if (config.LoginData.Count <= 7)
        {
            float start_x = -46.61032f;
            float start_y = 29;
            float offset_x = 25;
            float offset_y = 30;
            GameObject mainObj = ComUICtrl.CreateObj(rewardsObj.gameObject, new Vector3(-2.346546f, 0.4791641f), "MainObj");
            ComUICtrl.CreateWallBg(mainObj, new Vector3(3.803078f, 13.48364f), false, 330);

            var xiahoudun = Goblin.CreateSimple(rewardsObj.transform, new Vector3(-47.7315f, 64.4922f, -1), "Cards/xiahoudun", null, GBE_Anchor.MiddleCenter);
            if (GameConfig.IsHdVer)
            {
                xiahoudun.transform.localScale = new Vector3(0.38235292f, 0.38235292f, 1);
            }
            else
            {
                xiahoudun.transform.localScale = new Vector3(0.65f, 0.65f, 1);
            }
            for (int i = 0; i < 4; i++)
            {
                Goblin.CreateSimple(xiahoudun.transform, new Vector3(-8.75158f + 5.8533f * i, -21.3f, -10), "comm/Star2", null, GBE_Anchor.MiddleCenter);
            }

			ComUICtrl.CreatText(rewardsObj, new Vector3(13.0871f, 64.8543f, -1), "tip", MLString.COMMON_YELLOW + MLString.JiangLi_QianDao_Tip_7,
			                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
				SpriteText.Alignment_Type.Left,100);

            
            foreach (KeyValuePair<int, DailyReward> kv in config.LoginData)
            {
                Goblin goblinbg;
                Vector3 textPos = new Vector3(0, -14.48982f, 0);
                // The key, not Day, picks the large last cell; with Count entries the key Count-1
                // gets it.
                if (kv.Key == config.LoginData.Count - 1)
                {
                    textPos = new Vector3(-27.18144f, -4.453615f, 0);
                    goblin = Goblin.CreateSimple(mainObj.transform, new Vector3(40.1852f, 18.62164f, -1), "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
                    goblin.transform.localScale = new Vector3(2, 2, 1);
                    goblinbg = Goblin.CreateSimple(goblin.transform, new Vector3(0, -13, -1), "JiangLi/txtbg", null, GBE_Anchor.MiddleCenter);
                    goblinbg.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                }
                else
                {

                    // Column is (Day-1)%3 and row is (Day-1)/3; Day 5 gives column 1 and row 1, so
                    // x = -46.61+25 = -21.61 and y = 29-30 = -1.
                    goblin = Goblin.CreateSimple(mainObj.transform, new Vector3(start_x + ((kv.Value.Day - 1) % 3) * offset_x, start_y - (kv.Value.Day - 1) / 3 * offset_y, -1), "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
                    goblinbg = Goblin.CreateSimple(goblin.gameObject.transform, new Vector3(0, -13, -1), "JiangLi/txtbg", null, GBE_Anchor.MiddleCenter);
                    goblinbg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                }

                ComUICtrl.CreatText(goblinbg.gameObject, Vector3.back, "day",
					                string.Format(MLString.DI_JI_TIAN,kv.Value.Day), Color.white,
                    FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

                // Every day up to config.Day gets a stamp.
                if (kv.Value.Day <= config.Day)
                {
                    Goblin.CreateSimple(goblin.transform, new Vector3(0, 0, -1.1f), "HuoDong/shoudao"
                        , null, GBE_Anchor.MiddleCenter);
                    isReward = true;
                }

                // The current day is config.Day + 1 minus the numeric value of LoginAward. With
                // config.Day 3, a value of 0 picks day 4 and a value of 1 picks day 3, which is
                // already stamped above.
                if (kv.Value.Day == config.Day + 1 - (int)GameDataMng.UserInfo.LoginAward)
                {
                    _curRewardBG = goblin;
                    _curRewardBag = kv.Value.RewardID;
                    isReward = false;
                }

			 

                int num = 0;
                // In this layout the returned object is used at once, so the reward has to match
                // one of the branches in ConfirmReward.
                GameObject obj = ConfirmReward(goblin.gameObject, kv.Value.RewardID, false, textPos, isReward, ref num);
                obj.transform.localScale = Vector3.one;
                // A count badge is only drawn when ConfirmReward reports a non-zero amount; every
                // badge uses the same local offset in its cell.
                if (num != 0)
                    ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(-41.5271f + offset_x*2f,
                        21.6f - offset_y, -4), "ImageNum/SignInNum", 15, NumberSprite.Align.Right)
                        .SetNumber("x" + num);
            }

			CreateBottom(new Vector3(0, -54.9572f, -50));
        }
        else
        {
            foreach (KeyValuePair<int, DailyReward> kv in config.LoginData)
            {
                // Five columns: Day 8 gives column (7%5)=2 and row 7/5=1, so x = -52.16+2*26.08 =
                // 0 and y = 60.53-24.47 = 36.06.
                Vector3 Pos = new Vector3(-52.15905f + ((kv.Value.Day - 1) % 5) * 26.0795f ,
                    60.52816f  - (kv.Value.Day - 1) / 5 *   24.46674f  , -1);
                var goblinbg = Goblin.Create(rewardsObj.transform, "BgKuang", Pos, gbd_comm.QianDaoItem);
                // Day%2 picks the shade, so odd and even days alternate.
                goblinbg.SetCellColor(_colors[kv.Value.Day % 2], 0, 0);
                goblin = Goblin.CreateSimple(goblinbg.transform, new Vector3(0, 0, -1), "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);

                if (kv.Value.Day <= config.Day)
                {
                    Goblin.CreateSimple(goblin.transform, new Vector3(0, 0, -1.1f), "HuoDong/shoudao"
                        , null, GBE_Anchor.MiddleCenter);
                    isReward = true;
                }

                if (kv.Value.Day == config.Day + 1 - (int)GameDataMng.UserInfo.LoginAward)
                {
                    _curRewardBG = goblin;
                    _curRewardBag = kv.Value.RewardID;
                    isReward = false;
                }

                int num = 0;
                ConfirmReward(goblin.gameObject, kv.Value.RewardID, false, new Vector3(0, -14.48982f, 0), isReward, ref num);
                if (num != 0)
                    ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(10.6319f, -7.411337f, -4), "ImageNum/SignInNum", 15, NumberSprite.Align.Right)
                        .SetNumber("x" + num);

            }

			CreateBottom25(new Vector3(0, -55.02354f, -50));
        }
		
    }


    /// <summary>
    /// 实现物体确定之后的奖励
    /// </summary>
    GameObject ConfirmReward(GameObject parent, bagReward rewardID,bool needText,Vector3 textPos,bool setGray, ref int number)
    {
        bagReward reward = rewardID;

        if (reward.Card != null && reward.Card.Count != 0)
        {
            return SetKaPaiRewardImage(parent, reward.Card, needText, textPos,setGray,ref number);
        }
        else if (reward.CShred != null && reward.CShred.Count != 0)
        {
            return SetHunPoRewardImage(parent, reward.CShred, needText, textPos,setGray,ref number);
        }
        else if (reward.Gold > 0)
        {
            number = reward.Gold;
            return SetYinLiangRewardImage(parent, needText, textPos,setGray);
        }
        else if (reward.YuanBao > 0)
        {
            number = reward.YuanBao;
            return SetYuanBaoRewardImage(parent, needText, textPos,setGray);
        }
        else if (reward.Item != null)
        {
            return SetDaoJuRewardImage(parent, reward.Item, needText, textPos,setGray,ref number);
        }
        else if (reward.Equip != null)
        {
            return SetEquipRewardImage(parent, reward.Equip, needText, textPos,setGray,ref number);
        }
        else if (reward.EquipScrap != null)
        {
            return SetEquipScrapRewardImage(parent, reward.EquipScrap, needText, textPos,setGray,ref number);
        }
        else
        {
            MyDebug.LogError("Wrong Reward!");
            return null;
        }
    }


    /// <summary>
    /// Draws the gold icon; the caller has already put the amount in number.
    /// </summary>
    GameObject SetYinLiangRewardImage(GameObject parent,bool needText, Vector3 textPos,bool setGray)
    {
        GameObject yinLiangObj = ComUICtrl.CreateObj(parent, Vector3.zero, "YinLiangObj");
        Goblin yinLiang = Goblin.CreateSimple(yinLiangObj.transform, new Vector3(0f, .8351593f, -1f)
            , "DaoJu/YinLiang",null,GBE_Anchor.MiddleCenter);
        yinLiang.transform.localScale = new Vector3(0.6798872f, 0.6798872f, 1);
        if (setGray)
        {
            yinLiang.SetGray();
        }
        if (needText)
        {
            ComUICtrl.CreatText(yinLiangObj, textPos, "Gold", MLString.PHOTO_REWARD_GOLD, Color.white
                , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
                , SpriteText.Alignment_Type.Left);
        }
        return yinLiangObj;
    }

    GameObject SetYuanBaoRewardImage(GameObject parent, bool needText, Vector3 textPos,bool setGray)
    {
        GameObject yuanBaoObj = ComUICtrl.CreateObj(parent, Vector3.zero, "YuanBaoObj");
        Goblin yuanBao = Goblin.CreateSimple(yuanBaoObj.transform, new Vector3 (0f,.8351593f,-1f)
            ,"CommonBg/YuanBaoChongZhi_1",null,GBE_Anchor.MiddleCenter);
        yuanBao.transform.localScale = new Vector3(0.6798872f, 0.6798872f, 1);
        if (setGray)
        {
            yuanBao.SetGray();
        }
        if (needText)
        {
            ComUICtrl.CreatText(yuanBaoObj, textPos, "YuanBao", MLString.PHOTO_REWARD_YUANBAO, Color.white
                , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
                , SpriteText.Alignment_Type.Left);
        }
        return yuanBaoObj;
    }

    /// <summary>
    /// Each dictionary entry adds an icon at the same spot, so several entries overlap, and the
    /// last entry's value ends up in number.
    /// </summary>
    GameObject SetDaoJuRewardImage(GameObject parent, Dictionary<int, int> item, bool needText, Vector3 textPos,bool setGray, ref int number)
    {
        GameObject daoJuObj = ComUICtrl.CreateObj(parent, Vector3.zero, "DaoJuObj");

        foreach (KeyValuePair<int, int> kv in item)
        {
            number = kv.Value;
            // Keys are looked up in the item table; a key that is not there throws
            // KeyNotFoundException.
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[kv.Key];

            var daoju = Goblin.CreateSimple(daoJuObj.transform, Vector3.back, "DaoJu/" + itemInfo.Image
                , null, GBE_Anchor.MiddleCenter);
            daoju.transform.localScale = new Vector3(0.6491873f, 0.6491873f, 1);
            if (setGray)
            {
                daoju.SetGray();
            }
            if (needText)
            {
                ComUICtrl.CreatText(daoJuObj, textPos, "Item", itemInfo.Name, Color.white
                    , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
                    , SpriteText.Alignment_Type.Left);
            }
                
        }

        return daoJuObj;
    }

	/// <summary>
	/// Card reward: each entry builds a scaled CardCommon from CardAllInfo, and number keeps the
	/// last entry's count.
	/// </summary>
	GameObject SetKaPaiRewardImage(GameObject parent, Dictionary<int, int> card, bool needText, Vector3 textPos,bool setGray, ref int number)
	{
		GameObject kaPaiObj = ComUICtrl.CreateObj(parent, Vector3.zero, "KaPaiObj");

		foreach (KeyValuePair<int, int> kv in card)
		{
			number = kv.Value;
			_cardInfo = GameDataMng.GameInfo.CardAllInfo[kv.Key];

			var cardCommon = ComUICtrl.CreateComponent<CardCommon>(kaPaiObj.transform, Vector3.zero);
			cardCommon.transform.localScale = new Vector3(0.73f, 0.73f, 1);

			cardCommon.Init(GameInfoHelp.getOneCardInfo(_cardInfo), true, false, false);
			if (setGray)
			{
				cardCommon.SetGray();
			}
			if (needText)
			{
				ComUICtrl.CreatText(kaPaiObj, textPos, "KaPai", _cardInfo.Name, Color.white
				                    , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
				                    , SpriteText.Alignment_Type.Left);
			}
		}

		return kaPaiObj;
	}


	/// <summary>
	/// Same as the card path but for CShred; the text adds MLString.HU_FU to the card name.
	/// </summary>
	GameObject SetHunPoRewardImage(GameObject parent, Dictionary<int, int> shred, bool needText, Vector3 textPos,bool setGray, ref int number)
	{
		GameObject huFuObj = ComUICtrl.CreateObj(parent, Vector3.zero, "HuFuObj");
		
		foreach (KeyValuePair<int, int> kv in shred)
		{
			number = kv.Value;

			var info = GameDataMng.GameInfo.CardAllInfo[kv.Key];

			var cardCommon = ComUICtrl.CreateComponent<CardCommon>(huFuObj.transform, Vector3.zero);
			cardCommon.transform.localScale = new Vector3(0.73f, 0.73f, 1);
			cardCommon.Init(GameInfoHelp.getOneCardInfo(info), true, false, false);
			if (setGray)
			{
				cardCommon.SetGray();
			}
			if (needText)
			{
				ComUICtrl.CreatText(huFuObj, textPos, "WuJiang", info.Name + " " + MLString.HU_FU, Color.white
				                    , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
				                    , SpriteText.Alignment_Type.Left);
			}
		}
		
		return huFuObj;
	}

    /// <summary>
    /// Equipment reward: each entry builds an EquipCommon from the Equip table, and number keeps
    /// the last entry's count.
    /// </summary>
    GameObject SetEquipRewardImage(GameObject parent, Dictionary<int, int> equip, bool needText, Vector3 textPos,bool setGray, ref int number)
    {
        GameObject equipObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EquipObj");

        foreach (KeyValuePair<int, int> kv in equip)
        {
            number = kv.Value;

            var info = GameDataMng.GameInfo.Equip[kv.Key];

            var equipCommon = ComUICtrl.CreateComponent<EquipCommon>(equipObj.transform, Vector3.zero);
            equipCommon.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            equipCommon.Init(GameInfoHelp.GetOneEquipInfo(info), true, false);
            if (setGray)
            {
                equipCommon.SetGray();
            }
            if (needText)
            {
                ComUICtrl.CreatText(equipObj, textPos, "ZhaungBei", info.Name, Color.white
                    , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
                    , SpriteText.Alignment_Type.Left);
            }
        }

        return equipObj;
    }

    /// <summary>
    /// Uses the same Equip table and view as full equipment; only the text differs, with
    /// MLString.SUI_PIAN added.
    /// </summary>
    GameObject SetEquipScrapRewardImage(GameObject parent, Dictionary<int, int> equipScrap, bool needText, Vector3 textPos,bool setGray, ref int number)
    {
        GameObject equipScrapObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EquipScrapObj");

        foreach (KeyValuePair<int, int> kv in equipScrap)
        {
            number = kv.Value;

            var info = GameDataMng.GameInfo.Equip[kv.Key];

             
            var equipCommon = ComUICtrl.CreateComponent<EquipCommon>(equipScrapObj.transform, Vector3.zero);
            equipCommon.transform.localScale = new Vector3(0.73f, 0.73f, 1);
            equipCommon.Init(GameInfoHelp.GetOneEquipInfo(info), true, false);
            if (setGray)
            {
                equipCommon.SetGray();
            }
            if (needText)
            {
                ComUICtrl.CreatText(equipScrapObj, textPos, "ZhaungBeiSuiPian", info.Name + " " + MLString.SUI_PIAN, Color.white
                    , FontSize.None, SpriteText.Anchor_Pos.Middle_Center
                    , SpriteText.Alignment_Type.Left);
            }
        }

        return equipScrapObj;
    }

    /// <summary>
    /// Runs after a successful claim: a stamp falls onto the current cell from five times its size
    /// and from z -700 over two seconds, while the reward panel opens and the cell is grayed.
    /// </summary>
    public void AniEffect()
    {
		var shoudao = Goblin.CreateSimple(_curRewardBG.transform, new Vector3(0, 0, -4f), "HuoDong/shoudao"
			                                  , null, GBE_Anchor.MiddleCenter);
        iTween.ScaleFrom(shoudao.gameObject, iTween.Hash("x", 5, "y", 5,
            "time", 2f));

        iTween.MoveFrom(shoudao.gameObject, iTween.Hash("z", -700, "time", 2f));
        RewardAction();
        _curRewardBG.SetGray();

    }

    void RewardAction()
    {
        // BaoXiang shows _curRewardBag; the delegate runs when that panel finishes.
        BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -37));
        baoXiang.SetData(_curRewardBag, delegate()
        {
            // The guide is only moved on when it is at that exact step; CheckGuide for SignDesc
            // runs either way.
            if (GuidePage.CurGuideType == 2306)
            {
                GuidePage.NextGuideType(GuidePage.GuideType.ClickSignRewardBlank);
            }
			GuidePage.CheckGuide(null, GuidePage.GuideType.SignDesc, null,()=>
			{
				// Assumes the page above this panel is a LingJiangPage; with any other page the
				// cast yields null.
				var luckpage = (PageBase.getParentPage(gameObject) as LingJiangPage);
			  	luckpage.GuideToFreeGeneralPanel();
			});
		});
    }
}
/// <summary>
/// Spins a wheel of eight reward icons and stops it with the slot of _reward at the top. _reward
/// and EndAct must be set after the component is added and before its Start runs. Awake builds the
/// table and the pointer, Start builds the icons and works out the turn, Update animates it, and
/// LateUpdate fires EndAct half a second after it stops.
/// </summary>
internal class MeiRiQianDaoTurnTable : MonoBehaviour
{

	/// <summary>
	/// Public and set to 1, but not read by any method here.
	/// </summary>
	public int EndArea = 1;
    /// <summary>
    /// Dictionary 无序
    /// </summary>
    private Dictionary<string, float> TurnPosition = new Dictionary<string, float>();

    /// <summary>
    /// Slot i sits 45*i degrees clockwise from the top, so reward() uses the same 45*i for
    /// TurnPosition.
    /// </summary>
    private Vector3[] pos = {
                                new Vector3(0, 26 , -1),
                                new Vector3(20, 20 , -1),
                                new Vector3(26, 0 , -1),
                                new Vector3(20, -20 , -1),
                                new Vector3(0, -26, -1),
                                new Vector3(-20, -20 , -1),
                                new Vector3(-26, 0 , -1),
                                new Vector3(-20, 20 , -1)
                            };

    private const string mainPath = "Union/Mission/";
    /// <summary>
    /// Static, so the latest wheel's pointer and table replace those of any earlier instance.
    /// </summary>
    public static Goblin pointer;
	public static Goblin table;

	public bagReward _reward;
	public System.Action EndAct;
	
    //===========平滑滚动========
    private float snapOffset = 0;  //卡牌完成停止时，相对于屏幕的偏移方向
    /// <summary>
    /// getAngle picks one of these quarter turns as the final offset of the spin.
    /// </summary>
    private float[] snapAngle = new float[] { 0, 90, 180, 270 };

    /// <summary>
    /// 缓动类型
    /// </summary>
    public EZAnimation.EASING_TYPE type = EZAnimation.EASING_TYPE.SinusoidalInOut;
    /// <summary>
    /// Called with elapsed time, start value, total change and duration, and returns the eased
    /// angle at that time.
    /// </summary>
    private EZAnimation.Interpolator interpolator;

    private float scrollTime = 2.0f;
    private float delay = .5f;

    /// <summary>
    /// True while the spin runs; Start sets it and Update clears it once scrollTime has passed.
    /// </summary>
    private bool m_scroll = false;
    private float autoTime = 0;
    private float autoAngle = 0;
    /// <summary>
    /// Angle already applied to the table, so each frame only adds the change since the last frame.
    /// </summary>
    private float lastAngle = 0;
    public float scrollAngle = 0;

    #region 让结束动画起效
    /// <summary>
    /// Makes EndAct fire only once, even though LateUpdate keeps running.
    /// </summary>
    private bool m_ReadyFireEndAct = true;
    private bool m_PreEnd = false;
    private float endDelay = 0;
    #endregion

    /// <summary>
    /// 计算转盘的最终转动量
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    float getAngle(int index)
    {    //得到第index块相对于第1块用的转动角度
        // Wraps index into 0..3; -1 % 4 is -1 in C#, so 4 is added to get 3.
        if ((index = index % snapAngle.Length) < 0) index += snapAngle.Length;
        // Adds four full turns, so index 3 gives 270 + 1800 - 360 = 1710 degrees.
        return snapAngle[index] + 360 * 5 - 360;
    }

    void Awake()
    {
		ComUICtrl.CreatBlackBgFullScreen(this.gameObject,Vector3.zero,0.5f);
		table = Goblin.CreateSimple(transform, Vector3.back, mainPath + "zhuanpan1",null);

        //指针
        pointer = Goblin.CreateSimple(transform, new Vector3(0f, -9.138324f, -3f)
            , mainPath + "zhizhen", null, GBE_Anchor.UpperCenter);

        // The interpolator is fixed from type here, so changing type after Awake has no effect.
        interpolator = EZAnimation.GetInterpolator(type);
    }

    void Start()
    {
		// Icons go under a Root child of the table, so Start can rotate them as a group and the
		// spin then turns table and icons together.
		GameObject root = ComUICtrl.CreateObj(table.gameObject,Vector3.zero,"Root");
        //牌数量
        int count = 0;
        //初始卡牌位置
        int section = 0;

        reward(root);

        //一开始的位置
        float tmp = 0;
        if (_reward.Item != null)
        {
            foreach (int key in _reward.Item.Keys)
            {
                // Item keys in these ranges share one slot, registered under the key named in the
                // lookup. With several entries the last key wins, and a key with no registered
                // slot throws KeyNotFoundException.
                if (key > 18 && key < 23)
                {
                    tmp = TurnPosition["Item15"];
                }
                else if (key > 110 && key < 113)
                {
                    tmp = TurnPosition["Item110"];
                }
                else if (key > 201 && key < 204)
                {
                    tmp = TurnPosition["Item201"];
                }
                else if (key > 211 && key < 214)
                {
                    tmp = TurnPosition["Item211"];
                }
                else
                {
                    tmp = TurnPosition["Item" + key];
                }
            }

        }
        // Checked after items and before CShred, so when several kinds are present the last
        // matching check decides tmp.
        if (_reward.Gold != 0)
        {
            tmp = TurnPosition["Gold"];
        }

        if (_reward.CShred != null)
        {
            foreach (int key in _reward.CShred.Keys)
            {
                tmp = TurnPosition["CShred" + key];
            }

        }

        // tmp is 45*i for slot i. Root turns by tmp-270 and the table later by 1710, so the total
        // is 45*i + 1440, which is 45*i modulo 360. That brings slot i, placed 45*i clockwise from
        // the top, back to the top.
        root.transform.Rotate(0, 0, tmp - 270);

        // count and section both stay 0, so section becomes 3 and getAngle gives 1710.
        section += 3 - count;

        scrollAngle = getAngle(section);
        m_scroll = true;

    }

    void Update()
    {

        if (m_scroll)
        {
            // Waits out the 0.5 second delay before the spin starts.
            if ((delay -= Time.deltaTime) > 0) return;

            autoTime += Time.deltaTime;
            // The last frame is clamped to scrollTime, so the summed frame changes add up to
            // exactly scrollAngle.
            if (autoTime >= scrollTime)
            {
                m_scroll = false;
                autoTime = scrollTime;
            }

            autoAngle = interpolator(autoTime, 0, scrollAngle, scrollTime);
            // Rotates by the change since last frame, because Rotate adds to the current rotation.
            ScrollToAngle(autoAngle - lastAngle);
            lastAngle = autoAngle;
            if (!m_scroll)
            {
                m_PreEnd = true;
            }

        }
    }

    void LateUpdate()
    {
        if (m_PreEnd)
        {
            endDelay += Time.deltaTime;

            // Waits just over half a second after the stop before calling EndAct.
            if (endDelay > .5f && EndAct != null && m_ReadyFireEndAct)
            {
                EndAct();
                m_ReadyFireEndAct = false;
                m_PreEnd = false;
            }
        }
    }

    void ScrollToAngle(float angle)
    {
        table.transform.Rotate(0f, 0f, angle);
    }

    /// <summary>
    /// Reads the first eight LoginAwardRand strings, so the list needs at least eight entries. Each
    /// is read as a kind and an optional id, for example "Item:12" becomes "Item 12" and then
    /// ["Item", "12"]. The method records the slot angle 45*i under "Gold", "Item12" or "CShred12"
    /// and places the matching icon at pos[i].
    /// </summary>
    void reward(GameObject parent)
    {
		// Cleared so a second call does not hit duplicate keys, which Add rejects with
		// ArgumentException.
		TurnPosition.Clear();
        // Declared outside the loop, so a string of a kind not matched below reuses the previous
        // slot's image.
        string Image = string.Empty;

        //最多几列
        for (int i = 0; i < 8; i++)
        {
            GameObject rewardObj = null;
            string value = GameDataMng.UserInfo.LoginAwardRand[i].Replace(":", " ");

            string[] strList = value.Split();

            if (strList[0] == "Gold")
            {
                Image = "DaoJu/" + "YinLiang";
				TurnPosition.Add(strList[0], 45 * i);
            }
            if (strList[0] == "Item")
            {
                Image = "DaoJu/" + GameDataMng.GameInfo.Item[int.Parse(strList[1])].Image;
				TurnPosition.Add(strList[0] + strList[1], 45 * i);
            }
            if (strList[0] == "CShred")
            {
                Image = "Card/Head/moren";
				TurnPosition.Add(strList[0] + strList[1], 45 * i);
            }
			var tmp = Goblin.CreateSimple(parent.transform, pos[i], Image, null, GBE_Anchor.MiddleCenter);
            // The icons are only rescaled for the English language setting; other languages keep
            // the default scale.
            if (GameConfig.Language == LanguageType.EN)
            {
                if (Image == "DaoJu/yinxiongtie")
                {
                    tmp.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                }
                else
                {
                    tmp.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                }
            }

			rewardObj = tmp.gameObject;
            // Each icon is turned by -45 * i, the angle of its slot.
            rewardObj.transform.Rotate(0, 0, -45 * i);
        }
    }



}
