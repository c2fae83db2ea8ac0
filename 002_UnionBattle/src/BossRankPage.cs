/*
 * Builds the boss ranking page, which has a title bar with two arrow buttons, a "my rank" strip
 * with a view toggle button, and a scroll list below them. indexRA picks what the list shows. In
 * view 1 there are four rank tabs; picking one requests rows from the server, and OnUpdateListInfo
 * fills the list from the reply. In view 2 the list is filled locally with the season rewards of
 * the group being viewed. Switching group or view destroys the list and builds it again.
 * ChangeTopInfo then redraws the rank value and the title text from bossGroup and indexRA.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class BossRankPage : PageBase
{
	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}
	public override string BG_Name
	{
		get
		{
			return "QiangHua/bg";
		}
	}

	/// <summary>
	/// Number of rank tabs made by CreateRankTabs; each tab's index is sent as the first argument
	/// of the rank request.
	/// </summary>
	private const int RANK_LIST_COUNT = 4;
	private const int RANK_LIST_LEN = 25;

	private GameObject PanelsRoot;
	private GameObject MyRankObj;
	private TexButton qieHuanBtn;
	private UIScrollList scrollList;
	private SpriteText title;
	private SpriteText paiMing;

	/// <summary>
	/// Starts at the player's own group, and SelectFenZuLevel toggles it between 1 and 2. It
	/// indexes fenZuLevel, selects the reward group in CreateRewardList and is sent with every rank
	/// request.
	/// </summary>
	private int bossGroup = GameDataMng.UserInfo.BossGroup;
	/// <summary>
	/// 1 is the ranking view with tabs and server data, and 2 is the reward view built locally. It
	/// indexes fenZuRA and fenZuTitle, whose slot 0 is padding.
	/// </summary>
	private int indexRA = 1;

	private string rankInfoText;
	private string mainPath = "TiaoZhan/";

	private Action toHomepanel;

	private List<TexStateButton> TabButtons = new List<TexStateButton>();

	/// <summary>
	/// Passed unchanged as the second argument of every rank request.
	/// </summary>
	public int RankType = 2;

	/// <summary>
	/// Title prefix per group, with slot 0 as padding so bossGroup can index it directly. With
	/// BossGroupLevel at 40, group 1 formats 39 and group 2 formats 40.
	/// </summary>
	private String[] fenZuLevel = new string[] { string.Empty, MLString.XIN_BING_ZU + string.Format(MLString.XING_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel - 1),
		MLString.LAO_BING_ZU + string.Format(MLString.LAO_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel) };
	/// <summary>
	/// Label for qieHuanBtn, indexed by indexRA, so the button names the view currently shown.
	/// </summary>
	private String[] fenZuRA = new string[]{string.Empty, MLString.PAI_MING_JIANG_LI, MLString.ZHAN_GONG_PAI_HANG};
	/// <summary>
	/// Indexed by indexRA (1 or 2), so slots 1 and 2 supply the title suffix and slot 0 is padding.
	/// </summary>
	private string[] fenZuTitle = new[] { string.Empty, MLString.RANK, MLString.PHOTO_CONDITION_REWARD };

	/// <summary>
	/// Scale given to each reward header bar in AddBarItem.
	/// </summary>
	private Vector3 scale = new Vector3(1.2f, 1.2f, 1);

	/// <summary>
	/// Stores the back-button callback. Call it before Start, because CreateTopPanel passes
	/// toHomepanel to the title when it is created.
	/// </summary>
	public void Init(Action toHomepanel)
	{
		this.toHomepanel = toHomepanel;
	}

	public override void Start()
	{
		base.Start();
		CreateTopPanel();
		CreateNewPanel();
	}

	/// <summary>
	/// Replaces the whole PanelsRoot, so the old tabs and list are destroyed together. QieHuanFenZu
	/// clears TabButtons before calling this, so SelectList makes new tabs under the new root.
	/// </summary>
	void CreateNewPanel()
	{
		if (PanelsRoot)
		{
			UnityEngine.Object.Destroy(PanelsRoot.gameObject);
		}
		PanelsRoot = new GameObject("PanelsRoot");
		PanelsRoot.transform.parent = transform;
		SelectList();
	}

	/// <summary>
	/// Both arrow buttons call this, and with only two groups either arrow does the same toggle. In
	/// view 1 the list goes back to tab 0 for the new group.
	/// </summary>
	private void SelectFenZuLevel()
	{
		bossGroup = bossGroup == 1 ? 2 : 1;
		ChangeTopInfo();
		SelectList();
	}

	private void SelectList()
	{
		// Only the scroll list is replaced here; in view 1 the existing tabs are kept and reset to
		// tab 0.
		if (scrollList)
		{
			Destroy(scrollList.gameObject);
		}

		if (indexRA == 2)
		{
			// The list spans from stH at the top down to botH and is centred between them. With
			// botH = -100, the centre is (71 - 100) / 2 = -14.5 and the height is 71 + 100 = 171.
			float stH = 71;
			float botH = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
			scrollList = CreateScrollList(PanelsRoot.gameObject, new Vector3(0, (stH + botH) / 2), "list", new Vector2(135, stH - botH), true, UIScrollList.ORIENTATION.VERTICAL, 2);
			// The reward list is filled at once from local data and the method returns before the
			// tab code, so no rank request is sent.
			CreateRewardList();
			return;
		}
		else
		{
			float scrollY = 57.34227f;
			float botH = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
			scrollList = CreateScrollList(PanelsRoot.gameObject, scrollY, botH, "list", 135, true, 1.2f);
		}

		// Tabs are made once for each PanelsRoot. TabButtons is emptied only when the root is
		// replaced in QieHuanFenZu.
		if (TabButtons.Count == 0)
		{
			CreateRankTabs();
		}

		// Selecting tab 0 also sends the first rank request for this list.
		SetTabState(0);
	}

	void CreateTopPanel()
	{
		float title_y = -223f;
		title = ComUICtrl.CreateTitle2(gameObject, title_y, fenZuLevel[bossGroup] + fenZuTitle[indexRA], string.Empty, null, MLString.FAN_HUI, toHomepanel, FontSize.TITLE);
		// Sets the arrows' scale to the inverse of the title's y scale so they are not enlarged
		// along with their parent.
		float scaleY = 1f / title.transform.localScale.y;
		ImageButton ib1 = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(-32.5f, 0, -1), mainPath + "jiantou", SelectFenZuLevel);
		// The left arrow uses the same texture turned 180 degrees; both arrows call
		// SelectFenZuLevel.
		ib1.transform.Rotate(0, 0, 180);
		ib1.transform.localScale = new Vector3(scaleY, scaleY, 1);
		ImageButton ib2 = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(32.5f, 0, -1), mainPath + "jiantou", SelectFenZuLevel);
		ib2.transform.localScale = ib1.transform.localScale;
		// Must run after title is assigned, because CreateMyInfo ends with ChangeTopInfo, which
		// writes title.Text.
		CreateMyInfo(new Vector3(0, 80f, title_y));
	}

	void CreateMyInfo(Vector3 pos)
	{
		GameObject go = new GameObject("MyInfoObj");
		go.transform.parent = transform;
		go.transform.localPosition = pos;
		Goblin gob = Goblin.CreateSimple(go.transform, new Vector3(-36.86546f, 0, 0), mainPath + "msg_short");
		gob.SetCellColor(Color.clear);
		// paiMing is kept because ChangeTopInfo hangs the rank value under it.
		this.paiMing = ComUICtrl.CreatText(gob.gameObject, new Vector3(-21.68674f, 3.4f, -1), "PaiMing", MLString.WODE_PAIMING,
		                                   Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		float lenY = 0;
		float deltY = -3.4f;
		// For EN the refresh-time line sits lower and lenY = -2 goes into the text call. KR uses
		// another x, FontSize.None and no extra size arguments.
		if (GameConfig.Language == LanguageType.EN)
		{
			lenY = -2;
			deltY = -4.394402f;
		}
		if (GameConfig.Language == LanguageType.KR)
		{
			ComUICtrl.CreatText(gob.gameObject, new Vector3(-27.29834f, deltY, -1), "ShuaXinShiJian", MLString.SEASON_REFRESH_TIME,
		                                   Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		}
		else
		{
			ComUICtrl.CreatText(gob.gameObject, new Vector3(-21.68674f, deltY, -1), "ShuaXinShiJian", MLString.SEASON_REFRESH_TIME,
		                                   Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 50, lenY);
		}
		qieHuanBtn = ComUICtrl.CreateTexButton(go, new Vector3(45.8f, 0), QieHuanFenZu, fenZuRA[indexRA]);
		ChangeTopInfo();
	}

	/// <summary>
	/// Builds the rank value again beside paiMing and refreshes the title. CreateObj removes the
	/// previous MyRankObj, so repeated calls do not stack rank values.
	/// </summary>
	void ChangeTopInfo()
	{
		float x = 22.51157f;
		if (GameConfig.Language == LanguageType.EN)
		{
			x = 25.78235f;
		}
		MyRankObj = CreateObj(paiMing.gameObject, "MyRankObj", new Vector3(x, 0));
		// The player's BossRank is shown only while viewing their own group; the other group shows
		// MLString.NOTHING.
		if (bossGroup == GameDataMng.UserInfo.BossGroup)
		{
			NumberSprite ns = ComUICtrl.CreateNumSprite(MyRankObj, new Vector3(5, -0.3446045f), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Left);
			if (GameConfig.Language == LanguageType.TH)
			{
				ns.transform.localPosition = new Vector3(9.7511f, -0.3446045f);
			}
			ns.transform.localScale = new Vector3(0.6176446f, 0.6176446f, 1);
			ns.SetNumber(GameDataMng.UserInfo.BossRank.ToString());
		}
		else
		{
			ComUICtrl.CreatText(MyRankObj, new Vector3(3f, 0), "MyRank", MLString.NOTHING,
		                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		}
		title.Text = fenZuLevel[bossGroup] + fenZuTitle[indexRA];
	}

	/// <summary>
	/// Flips the view and relabels the button. TabButtons is cleared because CreateNewPanel
	/// destroys the old root together with its tabs. ChangeTopInfo then gives the title the suffix
	/// for the new view.
	/// </summary>
	void QieHuanFenZu()
	{
		indexRA = indexRA == 1 ? 2 : 1;
		qieHuanBtn.Text = fenZuRA[indexRA];
		TabButtons.Clear();
		CreateNewPanel();
		ChangeTopInfo();
	}

	/// <summary>
	/// Tabs are placed 33 apart from x = -50, giving -50, -17, 16 and 49. Each lambda captures its
	/// own copy, index. Capturing the shared loop variable i instead would make every tab pass 4.
	/// </summary>
	void CreateRankTabs()
	{
		float panelY = 64F;
		float panelZ = -205F;
		float delt = 33;
		GameObject panel = ComUICtrl.CreateObj(PanelsRoot.gameObject, new Vector3(0, panelY, panelZ), "TabObj", false);

		for (int i = 0; i < RANK_LIST_COUNT; i++)
		{
			int index = i;
			TexStateButton button = ComUICtrl.CreateTexStateButton(panel.gameObject, new Vector3(-50 + (delt * i), 0, -1),
			                                                       "CommonBtnUI/Tab", () => SetTabState(index), "paihang_" + index);
			TabButtons.Add(button);
		}
	}

	/// <summary>
	/// Sets every tab to state 1 and the chosen tab to 2, then asks for rows of that tab in the
	/// viewed group; the reply goes to OnUpdateListInfo. index must be a valid position in
	/// TabButtons.
	/// </summary>
	private void SetTabState(int index)
	{
		foreach (TexStateButton b in TabButtons)
		{
			b.SetButtonState(1);
		}
		TabButtons[index].SetButtonState(2);

		WebRequestHelper.ApplyBossRankInfo(index, RankType, bossGroup, OnUpdateListInfo);
	}

	/// <summary>
	/// Adds every reward group stored under the key equal to bossGroup. cnt1 % 2 alternates the
	/// header bars between tiao_0 and tiao_1.
	/// </summary>
	void CreateRewardList()
	{
		foreach (var item1 in GameDataMng.GameInfo.BossRankReward)
		{
			if (item1.Key == bossGroup)
			{
				int cnt1 = 0;
				foreach (var item2 in item1.Value)
				{
					AddOneGroupReward(item2.Value, cnt1 % 2);
					++cnt1;
				}
			}
		}
	}

	/// <summary>
	/// Header bar for one reward group; the image button gets a null action, so it only shows the
	/// group name.
	/// </summary>
	void AddBarItem(string texName, string text)
	{
		GameObject cell = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
		ImageButton ib = ComUICtrl.CreateImageButton(cell, Vector3.zero, texName, null, text);
		ib.transform.localScale = scale;

		scrollList.AddItem(cell);
	}

	void AddTextItem(string text)
	{
		GameObject cell = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
		ComUICtrl.CreatText(cell, Vector3.left * 63, "text", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 125);

		scrollList.AddItem(cell);
	}

	/// <summary>
	/// Adds one header bar, then rows in a fixed order: cards, items, gold and yuanbao. Null
	/// dictionaries and zero amounts add no rows.
	/// </summary>
	void AddOneGroupReward(BossSeasionReward info, int cnt)
	{
		AddBarItem(mainPath + "tiao_" + cnt, info.Name);

		bagReward br = info.Reward;

		if (br.Card != null)
		{
			foreach (var item in br.Card)
			{
				AddOneCardInfo(item.Key, item.Value);
			}
		}

		if (br.Item != null)
		{
			foreach (var item in br.Item)
			{
				// The icon path and name come from the item table entry for this id.
				OneItemInfo ii = GameDataMng.GameInfo.Item[item.Key];
				AddOneItemInfo("DaoJu/" + ii.Image, ii.Name, item.Value);
			}
		}

		if (br.Gold != 0)
		{
			AddOneItemInfo("DaoJu/TongQian", MLString.TONG_QIAN, br.Gold);
		}

		if (br.YuanBao != 0)
		{
			AddOneItemInfo("DaoJu/YuanBao", MLString.YUAN_BAO, br.YuanBao);
		}
	}

	/// <summary>
	/// Row with a background squashed to 60% height, an icon loaded asynchronously and the text
	/// "name X num".
	/// </summary>
	void AddOneItemInfo(string texName, string itemName, int num)
	{
		GameObject cell = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
		Goblin goblin4 = Goblin.Create(cell.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
		goblin4.transform.localScale = new Vector3(1f, 0.6f, 1);
		ComUICtrl.CreateAsyncTextureSprite(cell, new Vector3(-40f, 0f, -1f), texName);
		ComUICtrl.CreatText(cell.gameObject, new Vector3(5.216323f, 0f, -1), "text", itemName + " X " + num, Color.yellow,
		                    FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		
		scrollList.AddItem(cell);
	}

	/// <summary>
	/// Shows the card with its max-level stats. SetCardIDInfo must run before the card's Start2,
	/// which reads the stored info.
	/// </summary>
	void AddOneCardInfo(int cardOrgID, int num)
	{
		BossRewardCard br = ComUICtrl.CreateComponent<BossRewardCard>(transform, Vector3.zero);
		var info = GameInfoHelp.GetMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
		br.SetCardIDInfo(info);
		NumberSprite pieceCountSprite = ComUICtrl.CreateNumSprite(br.gameObject, new Vector3(-15f, 0f, -15f), "ImageNum/LevelNum", 35,
		                                                          NumberSprite.Align.Left);
		pieceCountSprite.SetNumber("x" + num);
		scrollList.AddItem(br);
	}

	private void OnUpdateListInfo(JsonData msg)
	{
		// A reply that comes after the switch to the reward view leaves that list alone.
		if (indexRA == 2)
		{
			return;
		}
		// Each tab click sends its own request, and every reply clears the list before filling it,
		// so the list shows whichever reply came last.
		Dictionary<int, BossRankItemInfo> dic = GameDataMng.JsonToObject<Dictionary<int, BossRankItemInfo>>(msg);
		scrollList.ClearList(true);
		AddRankRows(scrollList, transform, dic);
	}

	/// <summary>
	/// Rows follow the dictionary's enumeration order. Rank only decides the medal: ranks 1 to 3
	/// get comm/1, comm/2 or comm/3 at (-56, -2.3), and other ranks get none.
	/// </summary>
	public static void AddRankRows(UIScrollList scrollList, Transform parent, Dictionary<int, BossRankItemInfo> dic)
	{
		foreach(var item in dic)
		{
			BossRankListItem b = ComUICtrl.CreateComponent<BossRankListItem>(parent, Vector3.zero);
			b.setItemInfo(item.Value);
			int rank = item.Value.Rank;
			Vector3 v3 = new Vector3(-56, -2.3f, 0);
			switch (rank)
			{
			case 1:
				Goblin.CreateSimple(b.transform, v3, "comm/1");
				break;
			case 2:
				Goblin.CreateSimple(b.transform, v3, "comm/2");
				break;
			case 3:
				Goblin.CreateSimple(b.transform, v3, "comm/3");
				break;
			default:
				break;
			}
			scrollList.AddItem(b);
		}
	}

	/// <summary>
	/// GameObject.Find searches the scene for an active object with this name. Destroy only takes
	/// effect at the end of the frame, and the new object is created right away.
	/// </summary>
	private GameObject CreateObj(GameObject parent, string name, Vector3 pos)
	{
		GameObject go = GameObject.Find(name);
		if (go != null)
		{
			GameObject.Destroy(go);
		}
		go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = pos;
		return go;
	}
}
