/*
 * Lists the season score rewards of the player's boss group in a vertical scroll list under a
 * title bar, whose back button calls the Init callback with TiaoZhanPanel.Home. Only tiers whose
 * Intergral is among the values of BossIntergralRewardShow are listed, in dictionary order with no
 * sort. Each tier adds a header bar with its threshold, then one row per card, item, gold and
 * yuanbao entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 赛季奖励.
/// </summary>
class ZhanGongAwardPanel : PageBase
{
	private Vector3 scale = new UnityEngine.Vector3(1.2f, 1.2f, 1f);
	private UIScrollList scrollList;
	private SpriteText title;
	private System.Func<TiaoZhanPanel, MyPanelBase> toHomepanel;
	private string mainPath = "TiaoZhan/";
	public override int BG_Top_Y { get { return MAIN_TOP; } }
	
	/// <summary>
	/// Stores the callback the back button invokes; Init should run before that button is used.
	/// </summary>
	public void Init(System.Func<TiaoZhanPanel, MyPanelBase> toHomepanel)
	{
		this.toHomepanel = toHomepanel;
	}
	public override void Start()
	{
		base.Start();
		CreateTopPanel();
		SelectList();
	}
	
	/// <summary>
	/// Sizes the list from titleTop down to the page bottom converted to local units: the centre is
	/// their midpoint and the height their difference. Example: a bottom of -90 gives a centre y of
	/// about -0.29 and a height of about 179.42.
	/// </summary>
	private void SelectList()
	{
		float titleTop = 89.42387f;
		float bottom = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
		scrollList = CreateScrollList(this.gameObject, new Vector3(0f, (titleTop + bottom)/2), "list", new Vector2(135, (titleTop - bottom)), true, UIScrollList.ORIENTATION.VERTICAL, 2f);
		this.CreateRewardList();
	}
	
	private void CreateTopPanel ()
	{
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.JIFEN_JIANGLI, string.Empty, null, MLString.FAN_HUI, delegate
		{
			toHomepanel(TiaoZhanPanel.Home);
		});
	}
	
	private void CreateRewardList()
	{
		foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> item in GameDataMng.GameInfo.BossIntergralReward)
		{
			// Only the player's own group is listed.
			if (item.Key != GameDataMng.UserInfo.BossGroup)
			{
				continue;
			}
			int cnt = 0;
			foreach (KeyValuePair<int, BossSeasionReward> item2 in item.Value)
			{
				// Membership is tested on the dictionary's values, so a tier shows whenever its
				// Intergral appears anywhere in BossIntergralRewardShow.
				if(GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(item2.Value.Intergral))
				{
					AddOneGroupReward(item2.Value, cnt % 2);
					cnt ++;
				}
			}
		}
	}
	
	/// <summary>
	/// Header row: an image button carrying the label, scaled by 1.2 through the scale field.
	/// </summary>
	private void AddBarItem (string texName, string text)
	{
		GameObject rootObj = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform, Vector3.zero).gameObject;
		ImageButton barItem = ComUICtrl.CreateImageButton(rootObj, Vector3.zero, texName, null, text, 
				SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
		barItem.transform.localScale = this.scale;
		this.scrollList.AddItem(rootObj);
	}
	
	private void AddTextItem (string text)
	{
		GameObject rootObj = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform, Vector3.zero).gameObject;
		ComUICtrl.CreatText(rootObj, Vector3.left * 63, "text", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 125f, 0f, true);
		this.scrollList.AddItem(rootObj);
	}
	
	/// <summary>
	/// Rows follow a fixed order: header, cards, items, gold, yuanbao. Gold and yuanbao rows are
	/// skipped at zero, and every card and item id must exist in CardAllInfo and GameInfo.Item,
	/// since both are read by indexer.
	/// </summary>
	private void AddOneGroupReward (BossSeasionReward info, int cnt)
	{
		AddBarItem("CommonBg/tiaotiao_bg", info.Intergral + MLString.JI_FEN);
		bagReward reward = info.Reward;
		if(reward.Card != null)
		{
			foreach (KeyValuePair<int, int> item in reward.Card)
			{
				AddOneCardInfo(item.Key, item.Value);
			}
		}
		if(reward.Item != null)
		{
			foreach (KeyValuePair<int, int> item in reward.Item)
			{
				OneItemInfo oneItemInfo = GameDataMng.GameInfo.Item[item.Key];
				AddOneItemInfo("DaoJu/" + oneItemInfo.Image, oneItemInfo.Name, item.Value);
			}
		}
		if(reward.Gold != 0)
		{
			AddOneItemInfo("DaoJu/" + "TongQian", MLString.TONG_QIAN, reward.Gold);
		}
		if(reward.YuanBao != 0)
		{
			AddOneItemInfo("DaoJu/" + "YuanBao", MLString.YUAN_BAO, reward.YuanBao);
		}
	}
	
	/// <summary>
	/// One reward row: a backdrop squashed to 60% height, the icon loaded asynchronously at x -40,
	/// and the label "name X count".
	/// </summary>
	private void AddOneItemInfo(string texName, string itemName, int num)
	{
		GameObject rootObj = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform, Vector3.zero).gameObject;
		Goblin blackBg = Goblin.Create(rootObj.transform, mainPath + "SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
		blackBg.transform.localScale = new Vector3(1f,0.6f,1f);
		ComUICtrl.CreateAsyncTextureSprite(rootObj, new Vector3(-40f, 0f, -1f), texName, null);
		ComUICtrl.CreatText(rootObj.gameObject, new Vector3(5.216323f, 0f, -1f), "text", itemName + " X " + num.ToString(), 
					Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
		scrollList.AddItem(rootObj);
	}
	
	/// <summary>
	/// Shows the card at its maximum level with "x" plus the count drawn on it, then adds the card
	/// itself as the list item.
	/// </summary>
	private void AddOneCardInfo(int cardOrgID, int num)
	{
		BossRewardCard card = ComUICtrl.CreateComponent<BossRewardCard>(this.transform, Vector3.zero);
		OneCardInfo oneCardInfo = GameInfoHelp.GetMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
		card.SetCardIDInfo(oneCardInfo, true, false);
		NumberSprite numberSprite = ComUICtrl.CreateNumSprite(card.gameObject, new Vector3(-15f, 0f, -15f), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
		numberSprite.SetNumber("x" + num);
		this.scrollList.AddItem(card);
	}
}
