/*
 * A Unity UI page that shows a player's advisor list inside a framed, masked vertical scroll list
 * with one shared close/back button. Start builds the frame and list and calls AddZhuYan.
 * AddZhuYan fills the list with blue entries for activities the player can do now, then the red
 * and yellow guide entries. Guide entries either swap the list for rows of paired picture buttons
 * (JinNangCallback) or open a detail overlay (ShowDetail). Each view rewrites fanHuiBtn's text and
 * callback, so the same button works as a back button and finally closes the page. GetToDoNum lets
 * other code count the available activities without opening the page.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using LitJson;

internal class JunShiZhuYanPage : PageBase
{
	/// <summary>
	/// Default title. Start fills it, and it is written back each time the main list is rebuilt.
	/// </summary>
	string TI_XING;
	SpriteText title;
	TexButton fanHuiBtn;
	/// <summary>
	/// Set by the creator before Start runs. When it is TiShengShiLi, the page opens straight on
	/// the power list and the back button closes the page instead of returning to the main list.
	/// </summary>
	public JunShiZhuYanType ZhuYanType;

	UIScrollList scrollList;

	const int ZhuYan_Com = 0;
	const int ZhuYan_ZhanLi = 100;
	const int ZhuYan_YuanBao = 200;
	/// <summary>
	/// Holds ZhuYan_Com while the main list is shown. JinNangCallback sets ZhuYan_ZhanLi for both
	/// the power list and the yuanbao list. GuanBiCallback reads it.
	/// </summary>
	int cur_State;

	/// <summary>
	/// Indexed by (int)ItemColor: Blue gives tiao_1, Red gives tiao_2 and Yellow gives tiao_3, so
	/// this order must follow the enum.
	/// </summary>
	string[] tiaoPath = { "tiao_1", "tiao_2", "tiao_3" };

	/// <summary>
	/// Position i is the index passed to ZhanLiCondition, so entry i must describe case i there.
	/// </summary>
	string[] zhanLi = { MLString.ZHU_YAN_ZHAN_LI_1, MLString.ZHU_YAN_ZHAN_LI_6, MLString.ZHU_YAN_ZHAN_LI_2, MLString.ZHU_YAN_ZHAN_LI_3, MLString.ZHU_YAN_ZHAN_LI_4, MLString.ZHU_YAN_ZHAN_LI_5, MLString.ZHU_YAN_ZHAN_LI_0 };
	/// <summary>
	/// Entry 1 is set to null in place when invitations are disabled. JinNangCallback skips null
	/// entries, and the null stays for the life of this page instance.
	/// </summary>
	string[] yuanBao = { MLString.ZHU_YAN_YUAN_BAO_0, MLString.ZHU_YAN_YUAN_BAO_1, MLString.ZHU_YAN_YUAN_BAO_2, MLString.ZHU_YAN_YUAN_BAO_3 };

	/// <summary>
	/// Left and right slot positions. JinNangCallback puts two picture buttons in each list row.
	/// </summary>
	Vector3[] picPos = { new Vector3(-29.10723f, 0, -1), new Vector3(29.10723f, 0, -1), };

	string mainPath = "JunShiZhuYan/";
	string kuang_Path = "CommonBg/gonggongkuang_2";

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	public override int BG_Botton_Y
	{
		get
		{
			return MAIN_BOTTON;
		}
	}


	public override void Start()
	{
		TI_XING = MLString.JunShiZhuYan_Title;

		float offX = 0;
		float offY = 0;
		float smallFont = 65f;
		if (GameConfig.Language == LanguageType.EN)
		{
			offX = 2;
			offY = -0.8f;
			smallFont = 60;
		}
		else if (GameConfig.Language == LanguageType.TH)
		{
			smallFont = 40;
		}


		title = ComUICtrl.CreatText(gameObject, new Vector3(offX, 66, -30), "Title", string.Empty, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, smallFont , offY);

		if (GameConfig.Language == LanguageType.TH)
		{
			title.SetLineSpacing(0.5f);
		}

		if (GameConfig.Language == LanguageType.EN
			|| GameConfig.Language == LanguageType.KR)
		{
			title.transform.localScale = new Vector3(0.85f, 0.85f, 1);
		}
		
		Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0), kuang_Path);

		// Visible area of the list, measured from the frame's centre. With the frame at y 0, topY
		// is 57.08 and bottomY is -45.208, so the list is centred at 5.936 and is 102.288 high.
		Vector2 lt = new Vector2(-100, bg.transform.localPosition.y + 57.08f);
		Vector2 rb = new Vector2(100, bg.transform.localPosition.y - 45.208f);

		float topY = lt.y;
		float bottomY = rb.y;

		ComUICtrl.CreatBlackBg(bg.gameObject, new Vector3(0, 5.954407f, -1), 18.03125f, 16.5f, 0.3f);
		ComUICtrl.DigSizeHole(gameObject, kuang_Path, new Vector3(0f, 0f, -21f), new Rect(0, 0, 624, 679), lt, rb, true, true, true, true, 0.5f, false);
		// Both hole calls take the same lt/rb rectangle, so the frame layer and the page
		// background layer line up with the scroll list's visible area.
		ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0f, 0f, -19f), new Rect(0, 0, 640, 960), lt, rb, true, true, true, true, 0, true);

		// Converts the 640-unit screen width into local units so the list spans the full width.
		float W = 640 / UIManager.ScreenPos2LocalPos;
		scrollList = CreateScrollList(new Vector3(0f, (topY + bottomY) / 2, -5), "ScrollList", new Vector2(W, topY - bottomY), false, UIScrollList.ORIENTATION.VERTICAL, 2);
		scrollList.snap = true;

		// Must run after title and scrollList exist, because AddZhuYan writes to both.
		AddZhuYan();

		fanHuiBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -60.87433f, -45), DestroySelf, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);

		// The main list is built first and then replaced at once by the power list. Back from that
		// list closes the page.
		if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
		{
			title.Text = MLString.TI_SHENG_ZHAAN_LI;
			JinNangCallback("zhanli", zhanLi, ZhanLiCondition);
		}
	}

	public const int OpenLevel = 3;
	void AddZhuYan()
	{
		title.Text = TI_XING;
		// ClearList(true) empties the list before rebuilding. Blue entries are added before red
		// ones, so they appear above them.
		scrollList.ClearList(true);

		if (GameDataMng.UserInfo.Level >= OpenLevel)
		{
			AddBlueNodes();
		}
		AddRedNodes();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}


	#region 添加节点
	enum ItemColor
	{
		Blue,
		Red,
		Yellow,
	}
	/// <summary>
	/// Wraps one text button in a list container and appends it. The default itemColor 0 is Blue.
	/// </summary>
	void AddOneItem(string text, System.Action act , ItemColor itemColor = 0)
	{//添加列表条目
		UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

		TexButton btn = ComUICtrl.CreateTexButton(item.gameObject, new Vector3(0, 0), act, text, mainPath + tiaoPath[(int)itemColor], SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SML, 81);


		if (GameConfig.Language == LanguageType.TH)
		{
			btn.spriteText.st.SetLineSpacing(0.8f);
			btn.spriteText.st1.SetLineSpacing(0.8f);
		}

		
		scrollList.AddItem(item.gameObject);

	}

	/// <summary>
	/// Values 0 to MAX-1 are indexes into both the ConfirmCon switch and MLString.JunShiZhuYanList.
	/// MAX is the count that the loops use.
	/// </summary>
	enum CurCanDoType
	{
		ZhaoMu,
		ChuangGuan,
		TiaoZhan,
		TaoFa,
		JingJi,
		MeiRi,
		XunLian,
		HaoYou,
		LiBao,
		HuoDong,
		VIP,
		MAX,
	}

	/// <summary>
	/// Writes the count to show into cnt and the navigation action into act, and returns whether
	/// the activity can be done now. XunLian and HaoYou leave cnt unchanged. LiBao, HuoDong and VIP
	/// always return false. Example for ChuangGuan: with EnergyMax 100, it passes only when
	/// getShuxingzhi(1) is at least 10.
	/// </summary>
	static bool ConfirmCon(int type , ref int cnt , ref System.Action act)
	{
		bool res = false;
		CurCanDoType doType = (CurCanDoType)type;
		switch (doType)
		{
			case CurCanDoType.ZhaoMu:
				cnt = GameInfoHelp.getShuxingzhi(9);
				res = cnt >0;
				act = MainMenuMeths.Inst.SetBtnMainBazaar;
				break;
			case CurCanDoType.ChuangGuan:
				cnt = GameInfoHelp.getShuxingzhi(1);
				// Integer division, so an EnergyMax of 95 gives a threshold of 9.
				res = cnt >= GameDataMng.UserInfo.EnergyMax / 10;
				act = MainMenuMeths.Inst.SetBtnMainNeiZheng;
				break;
			case CurCanDoType.TiaoZhan:
				cnt = GameInfoHelp.getShuxingzhi(11);
				// The season window includes both StartTime and EndTime.
				res = cnt >= 1 && GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenChibizhizhan && (GameDataMng.GameInfo.BossSeasonData.StartTime <= GameDataMng.UserInfo.CurrentTime && GameDataMng.GameInfo.BossSeasonData.EndTime >= GameDataMng.UserInfo.CurrentTime);
				act = MainMenuMeths.Inst.SetBtnTiaozhan;
				break;
			case CurCanDoType.TaoFa:
				cnt = GameInfoHelp.getShuxingzhi(3);
				res = cnt > 0 && GameInfoHelp.getShuxingzhi(15) >= GameDataMng.GameInfo.OpenFighting;
				act = MainMenuMeths.Inst.CreateGeRenZhanPage;
				break;
			case CurCanDoType.JingJi:
				cnt = GameInfoHelp.getShuxingzhi(4);
				// BattleTimer is truncated to int and must be 0 or less, as well as the count and
				// level checks.
				res = cnt > 0 && (int)GameDataMng.UserInfo.BattleTimer <= 0 && GameInfoHelp.getShuxingzhi(15) >= GameDataMng.GameInfo.ArenaLevel;
				act = MainMenuMeths.Inst.GotoArenaCallback;
				break;
			case CurCanDoType.MeiRi:
				cnt = GameInfoHelp.getShuxingzhi(12);
				res = cnt > 0;
				act = MainMenuMeths.Inst.SetBtnDailyTask;
				break;
			case CurCanDoType.XunLian:
				res = GameInfoHelp.getShuxingzhi(13) >= 10 && GameInfoHelp.getShuxingzhi(6) >= 6000;
				act = MainMenuMeths.Inst.SetBtnMainQiangHua;
				break;
			case CurCanDoType.HaoYou:
				res = GameDataMng.UserInfo.hasToast == 0;
				act = MainMenuMeths.Inst.SetBtnHaoYouPage;
				break;
			case CurCanDoType.LiBao:
				break;
			case CurCanDoType.HuoDong:
				break;
			case CurCanDoType.VIP:
				break;
		}
		return res;
	}
	/// <summary>
	/// Runs every check with scratch variables and discards the counts and actions; only the number
	/// of passing checks is returned.
	/// </summary>
	public static int GetToDoNum()
	{
		int cnt = (int)CurCanDoType.MAX;
		int res = 0;
		int temp = 0;
		System.Action tempAct = null;
		for (int i = 0; i < cnt; i++)
		{
			if (ConfirmCon(i,ref temp , ref tempAct))
			{
				res++;
			}
		}
		return res;
	}

	void AddBlueNodes()
	{
		List<string> list = MLString.JunShiZhuYanList.ToList();

		int cnt = (int)CurCanDoType.MAX;
		for (int i = 0; i < cnt; i++)
		{
			// cntTemp starts at -1, so entries whose check never sets cnt (XunLian, HaoYou) are
			// shown unformatted. The others get the count put into {0} wrapped in colour tags, for
			// example 3 becomes "[#eda802]3[#ffffff]".
			int cntTemp = -1;
			System.Action actTemp = null;
			if (ConfirmCon(i, ref cntTemp , ref actTemp))
			{
				string s = list[i];
				if (cntTemp > -1)
				{
					s = string.Format(s, "[#eda802]" + cntTemp + "[#ffffff]");
				}
				AddOneItem(s, actTemp , ItemColor.Blue);
			}
		}
	}

	/// <summary>
	/// The loop below starts at 1, so only 2, 3 and 4 are used as indexes into the JunShiJinNang
	/// lists.
	/// </summary>
	int[] index = { 5, 2, 3, 4 };
	void AddRedNodes()
	{
		// The yellow entry replaces the list with one centred text row for each line of its
		// description, then turns the close button into a back button.
		AddOneItem(MLString.JUN_SHI_JIN_NANG_5, () =>
		{
			title.Text = string.Empty;
			string[] arr = MLString.JUN_SHI_JIN_NANG_Desc_5.Split('\n');

			scrollList.ClearList(true);
			foreach (var item in arr)
			{
				UIListItemContainer Con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
				ComUICtrl.CreatText(Con.gameObject, new Vector3(0, 0, -1), "Text", item, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).transform.localScale = new Vector3(1f, 1f, 1f);
				scrollList.AddItem(Con.gameObject);
			}
			scrollList.ScrollToItem(0, 0f);

			fanHuiBtn.Text = MLString.FAN_HUI;
			// Back rebuilds the main list and puts the Close text and DestroySelf callback back.
			fanHuiBtn.ButtonCallBack = () =>
			{
				AddZhuYan();
				fanHuiBtn.Text = MLString.GUAN_BI;
				fanHuiBtn.ButtonCallBack = DestroySelf;
			};
		}, ItemColor.Yellow);

		for (int i = 1; i < index.Length; i++)
		{
			// Copied on each pass, so each lambda captures its own index rather than the shared
			// loop variable i.
			int temp = index[i];
			string text = MLString.JunShiJinNangList[temp];
			AddOneItem(text, () =>
			{
				string detail = MLString.JunShiJinNangDescList[temp];
				// Passing a null act means one back press in ShowDetail removes the overlay and
				// rebuilds the main list.
				ShowDetail(detail, null);

				fanHuiBtn.Text = MLString.FAN_HUI;
			}, ItemColor.Red);
		}

		AddOneItem(MLString.JUN_SHI_JIN_NANG_0, () =>
		{
			title.Text = MLString.TI_SHENG_ZHAAN_LI;
			JinNangCallback("zhanli", zhanLi, ZhanLiCondition);
		}, ItemColor.Red);
		AddOneItem(MLString.JUN_SHI_JIN_NANG_1, () =>
		{
			title.Text = MLString.HUO_DE_MIAN_FEI_YUAN_BAO;
			if (GameConfig.DisableYaoQing())
			{
				// Blanking slot 1 makes JinNangCallback skip the invitation row. Later rows close
				// up, and their numbers and pictures shift down by one.
				yuanBao[1] = null;
			}
			JinNangCallback("yuanbao", yuanBao, YuanBaoCondition);

		}, ItemColor.Red);
	}

	#endregion


	/// <summary>
	/// Given an index into a description array, sets the navigation action and the detail text and
	/// returns the level needed to unlock that entry.
	/// </summary>
	delegate int SwitchCondition(int curNo, ref System.Action act , ref string detail );

	#region 锦囊们的回调
	/// <summary>
	/// Empty or null entries are skipped while filling rows left then right. Numbering and picture
	/// names use cnt, the count of shown entries, while condition gets j, the original index.
	/// Example with yuanBao[1] null: row 1 holds j0 as "1." with yuanbao_0 and j2 as "2." with
	/// yuanbao_1, and row 2 holds j3 alone as "3." with yuanbao_2.
	/// </summary>
	void JinNangCallback(string path, string[] descr, SwitchCondition condition)
	{	//点击跳转item右侧的回调

		fanHuiBtn.Text = MLString.FAN_HUI;
		// From a page opened as TiShengShiLi, back closes the page. Otherwise it rebuilds the main
		// list and restores Close.
		fanHuiBtn.ButtonCallBack = () =>
		{
			if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
			{
				MyDebug.LogError("fsdaf");
				DestroySelf();
			}
			else
			{
				AddZhuYan();
				title.Text = TI_XING;
				fanHuiBtn.Text = MLString.GUAN_BI;
				fanHuiBtn.ButtonCallBack = DestroySelf;
			}
		};

		cur_State = ZhuYan_ZhanLi;
		scrollList.ClearList(true);

		int j = 0;
		int cnt = 0;
		while (true)
		{
			for (; j < descr.Length; j++)
			{
				if (string.IsNullOrEmpty(descr[j]))
				{
					continue;
				}
				else
				{
					break;
				}
			}
			if (j >= descr.Length)
			{
				break;
			}

			GameObject parent = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero).gameObject;
			System.Action act = null;
			string detail = string.Empty;
			// Arguments are evaluated left to right, so condition runs and fills act and detail
			// before those two values are read for this call.
			AddOneJinNang(parent, picPos[0], string.Empty + (cnt + 1) + "." + descr[j], mainPath + path + "_" + cnt, condition(j,ref act , ref detail), act, detail);
			j++;
			cnt++;
			
			for (; j < descr.Length; j++)
			{
				if (string.IsNullOrEmpty(descr[j]))
				{
					continue;
				}
				else
				{
					break;
				}
			}
			if (j < descr.Length)
			{
				// act and detail are reused from the left slot. Every index in both arrays has a
				// case that overwrites them.
				AddOneJinNang(parent, picPos[1], string.Empty + (cnt + 1) + "." + descr[j], mainPath + path + "_" + cnt, condition(j, ref act , ref detail), act, detail);
			}
			scrollList.AddItem(parent);

			j++;
			cnt++;

		}

		// Returns the view to the top after the rows are rebuilt.
		scrollList.ScrollListTo(0);

	}
	/// <summary>
	/// The picture button opens ShowDetail with this entry's action. needLevel decides whether the
	/// button is active and which label is shown under it.
	/// </summary>
	void AddOneJinNang(GameObject parent, Vector3 pos, string descr, string pathPic, int needLevel, System.Action act, string detail)
	{

		ImageButton btn = ComUICtrl.CreateImageButton(parent, pos, pathPic, () => {
			ShowDetail(detail, act);
		});


		Goblin.CreateSimple(btn.transform, new Vector3(0, 0, -5), mainPath + "ico_kuang");

		Vector3 TextPos = new Vector3(-20.41869f, 26, -1);

		SpriteText text = ComUICtrl.CreatText(btn.gameObject, TextPos, "Descr", descr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 55);
		// Example: a needLevel of 15 at player level 12 locks the entry. The level note from
		// X_JI_KAI_FANG is added in brackets, the button is disabled and WEI_KAI_FANG is shown.
		bool isUnlock = needLevel <= GameDataMng.UserInfo.Level;
		Goblin g = Goblin.CreateSimple(btn.transform, new Vector3(0, -13, -1), mainPath + "zi_bg");

		string show = string.Empty;

		if (isUnlock)
		{
			show = MLString.XIANG_QING;
		}
		else
		{
			if (!isUnlock)
			{
				text.Text = text.Text + "(" + string.Format(MLString.X_JI_KAI_FANG, needLevel) + ")";
				btn.controlIsEnabled = false;
				show = MLString.WEI_KAI_FANG;
			}
		}
		ComUICtrl.CreateTextDJ(g.gameObject, new Vector3(0f, 0.6168823f, -1.0f), "XiangQing", show, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

	}

	int ZhanLiCondition(int zhanLiNo, ref System.Action act, ref string detail)
	{//战力提升的各种途径的方法
		// A default of 1 leaves cases 0 to 3 open at any level. Cases 4 to 6 take their thresholds
		// from GameInfo.
		int openLevel = 1;
		switch (zhanLiNo)
		{
			case 0: act = MainMenuMeths.Inst.SetBtnMainBazaar; detail = MLString.ZHU_YAN_XIANG_XI_ZHAOMU; break; //引导招募 
			case 1: act = MainMenuMeths.Inst.SetBtnMainBazaar; detail = MLString.ZHU_YAN_XIANG_XI_SHOUJI; break;//引导压榨收集
			case 2: act = MainMenuMeths.Inst.SetBtnMainQiangHua; detail = MLString.ZHU_YAN_XIANG_XI_QIANGHUA; break;
			case 3: act = MainMenuMeths.Inst.SetBtnMainQiangHua; detail = MLString.ZHU_YAN_XIANG_XI_JUEXING; break;
			case 4: act = MainMenuMeths.Inst.CreateGongChengZhanPage; openLevel = GameDataMng.GameInfo.OpenFighting; detail = MLString.ZHU_YAN_XIANG_XI_TAOFA; break;
			case 5: act = MainMenuMeths.Inst.GotoArenaCallback; openLevel = GameDataMng.GameInfo.ArenaLevel; detail = MLString.ZHU_YAN_XIANG_XI_JINGJICHANG; break;
			case 6: act = MainMenuMeths.Inst.SetBtnTiaozhan; openLevel = GameDataMng.GameInfo.OpenChibizhizhan; detail = MLString.ZHU_YAN_XIANG_XI_TIAOZHAN; break;
		}

		return openLevel;
	}


	int YuanBaoCondition(int yuanBaoNo, ref System.Action act, ref string detail)
	{//元宝的各种途径
		// No case changes openLevel, so no yuanbao entry is ever locked.
		int openLevel = 1;
		switch (yuanBaoNo)
		{
			case 0: act = MainMenuMeths.Inst.SetBtnMainNeiZheng; detail = MLString.ZHU_YAN_XIANG_XI_CHUANGGUAN; break;
			case 1: act = () => { CreatePage<YaoQingPage>(false); }; detail = MLString.ZHU_YAN_XIANG_XI_YAOQING; break;
			case 2: act = MainMenuMeths.Inst.SetBtnDailyTask; detail = MLString.ZHU_YAN_XIANG_XI_RICHANG; break;
			case 3: act = () => { MainMenuMeths.Inst.GotoNovice(RewardType.MeiRiRenWu); }; detail = MLString.ZHU_YAN_XIANG_XI_QIANDAO; break;
		}
		return openLevel;
	}
	#endregion


	/// <summary>
	/// Inside a sub-list this rebuilds the main list and resets the state. From the main list it
	/// closes the page.
	/// </summary>
	void GuanBiCallback()
	{
		if (cur_State != ZhuYan_Com)
		{
			AddZhuYan();
			cur_State = ZhuYan_Com;
		}
		else
		{
			DestroySelf();
		}
	}

	/// <summary>
	/// Lays a frame at z -20 over the list. The detail string picks which link appears by value
	/// comparison with the MLString texts. act only decides how the back button behaves afterwards.
	/// </summary>
	void ShowDetail(string detail, System.Action act)
	{//放大了说明弹窗口
		Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0, -20), kuang_Path);


		ComUICtrl.BlackOnCommon(bg.gameObject);

		float off = 114f;
		if (GameConfig.Language == LanguageType.EN)
		{
			off = 117;
		}

		ComUICtrl.CreatText(bg.gameObject, new Vector3(-56.67822f, 55.22545f, -2), "Detail", detail, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, off);

		SpriteText st;
		Goblin line;
		if (detail == MLString.ZHU_YAN_XIANG_XI_CHUANGGUAN)
		{
			// Each link here is a coloured text button with a scaled yellow bar under it. The
			// bar's x scale is the only thing that differs between these cases.
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, 26.8478f, -100), () =>
			{
				PagesRoot.CreatePageAtRoot<cMapMainUI>();
			}, MLString._ChuangGuan_Page, Color.yellow);

			line = Goblin.CreateSimple(st.transform, new Vector3(0f, -2.771423f), "comm/bg_Fang4");
			line.SetCellColor(Color.yellow);
			line.transform.localScale = new Vector3(26, 0.5f, 1);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_YAOQING)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, 26.8478f, -100), () =>
			{
				CreatePage<YaoQingMaPage>(false);
			}, MLString._YaoQiangMa_Page, Color.yellow);

			line = Goblin.CreateSimple(st.transform, new Vector3(0f, -2.771423f), "comm/bg_Fang4");
			line.SetCellColor(Color.yellow);
			line.transform.localScale = new Vector3(30, 0.5f, 1);
		}

		if (detail == MLString.ZHU_YAN_XIANG_XI_RICHANG)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, 26.8478f, -100), () =>
			{
				PagesRoot.CreatePageAtRoot<MeiRiRenWuPage>();
			}, MLString._MeiRiTask_Page, Color.yellow);

			line = Goblin.CreateSimple(st.transform, new Vector3(0f, -2.771423f), "comm/bg_Fang4");
			line.SetCellColor(Color.yellow);
			line.transform.localScale = new Vector3(34, 0.5f, 1);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_QIANDAO)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, 26.8478f, -100), () =>
			{
				MainMenuMeths.Inst.GotoNovice(RewardType.MeiRiRenWu);
			}, MLString._QianDao_Page, Color.yellow);

			line = Goblin.CreateSimple(st.transform, new Vector3(0f, -2.771423f), "comm/bg_Fang4");
			line.SetCellColor(Color.yellow);
			line.transform.localScale = new Vector3(34, 0.5f, 1);
		}


		// The link's y depends on language: -26 for KR, -31 for EN, otherwise -10.
		float curY = -10;
		if (GameConfig.Language == LanguageType.KR)
		{
			curY = -26;
		}

		if (GameConfig.Language == LanguageType.EN)
		{
			curY = -31;
		}
		
		if (detail == MLString.ZHU_YAN_XIANG_XI_ZHAOMU)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				PagesRoot.CreatePageAtRoot<BazaarPage>();
			}, MLString.ZhanLi_ZhaoMu, Color.yellow , FontSize.None , SpriteText.Anchor_Pos.Middle_Center , SpriteText.Alignment_Type.Left , 0 , null , 100 , true , Color.yellow);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_SHOUJI)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				PagesRoot.CreatePageAtRoot<cMapMainUI>();
			}, MLString._ChuangGuan_Page, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_QIANGHUA)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				CreatePage<XunLianPage>(true);
			}, MLString.ZhanLi_XunLian, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_JUEXING)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				CreatePage<JueXingPage>(true);
			}, MLString.ZhanLi_JueXing, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_TAOFA)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				// The page opens only inside the request callback, once the player list has been
				// fetched and parsed.
				WebRequestHelper.TaofaPlayerList(msg =>
				{
					GeRenZhanPage page = PagesRoot.CreatePageAtRoot<GeRenZhanPage>();
					page.SetData(GameDataMng.JsonToObject<TaoFaPlayerList>(msg));
				});
			}, MLString.ZhanLi_TaoFa, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);

		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_JINGJICHANG)
		{
			st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
			{
				PagesRoot.CreatePageAtRoot<ArenaPage>();
			}, MLString.ZhanLi_JingJi, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);

		}
		if (detail == MLString.ZHU_YAN_XIANG_XI_TIAOZHAN)
		{
			OneBossSeason data = GameDataMng.GameInfo.BossSeasonData;
			int curTime = GameDataMng.UserInfo.CurrentTime;

			// Outside the season window the link is grey and has no callback.
			if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenChibizhizhan)
			{
				if(curTime >= data.StartTime && curTime <= data.EndTime)
				{
					st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), () =>
					{
						PagesRoot.CreatePageAtRoot<TiaoZhanPage>();
					}, MLString.ZhanLi_HuoDong, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
				}
				else
				{
					st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100), null, MLString.ZhanLi_HuoDong, Color.gray, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
				}
			}
			else
			{
				st = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(0, curY, -100),null, MLString.ZhanLi_HuoDong, Color.gray, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 0, null, 100, true, Color.yellow);
			}
		}
		
		// The first press removes the overlay. With TiShengShiLi the next press closes the page. A
		// null act, as from a red main-list entry, rebuilds the main list at once. A non-null act,
		// as from a picture row, leaves the sub-list showing, and the next press rebuilds the main
		// list.
		fanHuiBtn.ButtonCallBack = () =>
		{
			Destroy(bg.gameObject);
			if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
			{
				fanHuiBtn.ButtonCallBack = DestroySelf;
			}
			else
			{
				if (act == null)
				{
					AddZhuYan();
					title.Text = TI_XING;
					fanHuiBtn.Text = MLString.GUAN_BI;
					fanHuiBtn.ButtonCallBack = DestroySelf;
				}
				else
				{
					fanHuiBtn.ButtonCallBack = () =>
					{
						AddZhuYan();
						title.Text = TI_XING;
						fanHuiBtn.Text = MLString.GUAN_BI;
						fanHuiBtn.ButtonCallBack = DestroySelf;
					};
				}
			}
		};

	}


}
