/*
 * Builds a chapter map page: a background, a bottom row with an enter button, one marker per
 * unlocked big map in the current group of ten, and icons that open the boss pages. Start builds
 * everything once, and CreateTask rebuilds only the markers. The arrows switch groups by writing
 * "PastStageID" to user settings, and CreateTask reads it back through getPastStageID. Each marker
 * gets CreateTaskInfo and SetSelectedPos as callbacks; tapping the selected marker again opens a
 * normal/elite chooser that sets the static StageSelectChange flag before DoEnterBtn runs. Update
 * polls the visual boss power every 3 seconds and stores HaveBoss, which the visual boss icon
 * reads when tapped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class cMapMainUI : PageBase
{
	private UnityEngine.GameObject theSelected;

	/// <summary>
	/// Ten local marker positions. CreateTask picks entry index % 10, and each full pass shifts the
	/// marker 80 units right; for example, index 12 gives taskArr[2] + (80,0,0) = (64,21,0).
	/// </summary>
	private UnityEngine.Vector3[] taskArr = new UnityEngine.Vector3[]
	{
		new Vector3(35f, 36f, 0f),
		new Vector3(9f, 41f, 0f),
		new Vector3(-16f, 21f, 0f),
		new Vector3(14f, 11f, 0f),
		new Vector3(-19f, -5f, 0f),
		new Vector3(-43f, 21f, 0f),
		new Vector3(23f, -28f, 0f),
		new Vector3(-42f, -14f, 0f),
		new Vector3(-8f, -30f, 0f),
		new Vector3(38f, -2f, 0f)
	};

	private UnityEngine.GameObject TaskInfoObj;

	private SpriteText reWuName;

	private UnityEngine.GameObject MapInfoObj;

	private Goblin _guanDiDiaoLuo;

	private UnityEngine.GameObject goTasks;

	private Goblin bg;

	public TexButton BtnGo;

	/// <summary>
	/// Static, so it is shared by every instance and survives the page. The chooser buttons set it
	/// (true = elite), and getPastStageID and DoEnterBtn read it through GetUserLastStage.
	/// </summary>
	public static bool StageSelectChange = false;

	private UnityEngine.GameObject bigBossEffect;

	private UnityEngine.GameObject VisualBossEffect;

	/// <summary>
	/// Starts below zero so the first Update sends a power request at once instead of waiting 3
	/// seconds.
	/// </summary>
	private float InfoDelay = -1f;

	private SpriteText visualbosspowerper;

	private SpriteText VisualBossIconTip;

	private ImageButton VisualBossBtn;

	private ImageButton rightBtn;

	private ImageButton leftBtn;

	/// <summary>
	/// Seconds added by execute after CurrentTime is rounded down to the start of the day.
	/// </summary>
	public int time;

	public override void Start()
	{
		base.Start();
		// bg is the parent of the markers, the selection marker and the bottom row, so it must
		// exist before CreateTask and CreateSelected run.
		this.bg = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -2.5547f, 4f), "RenWu/map", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
		this.bg.transform.localScale = new UnityEngine.Vector3(1f, 1.025f, 1f);
		Goblin.CreateSimple(this.bg.transform, new UnityEngine.Vector3(0f, 69.8405f, -5f), "CommonBg/close_titleBg", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
		this.CreateTask();
		this.CreateSelected();
		UnityEngine.GameObject gameObject = ComUICtrl.CreateObj(this.bg.gameObject, new UnityEngine.Vector3(0f, -52.24773f, -1f), "BottomObj", false);
		// The enter button reads MainMenuMeths.curBigMapID when tapped, not when it is built.
		this.BtnGo = ComUICtrl.CreateTexButton(gameObject, new UnityEngine.Vector3(41f, 0f, -1f), delegate()
		{
			this.DoEnterBtn(MainMenuMeths.curBigMapID);
		}, MLString.JIN_RU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
		(Goblin.CreateSimple(gameObject.transform, new UnityEngine.Vector3(0f, 0f, 0f), "RenWu/mapwhite", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter) as NormalGoblin).transform.localScale = new UnityEngine.Vector3(128f, 1f, 1f);
		int pastStageID = cMapMainUI.getPastStageID(false);
		int bigMapIDFromStage = GameInfoHelp.GetBigMapIDFromStage(pastStageID);
		OneStageInfo firstStage = UserInfoUtils.getFirstStage(bigMapIDFromStage);
		// Shows the chapter guide panel while a guide runs, or when the remembered stage is the
		// first stage of its big map, crossing is enabled and the user has no crossing record for
		// it or its Complete is 0 or less.
		if (GuidePage.isGuiding || (firstStage.ID == pastStageID && UserInfoUtils.isStageCrossingEnable(pastStageID) && (!GameDataMng.UserInfo.userCrossing.ContainsKey(pastStageID) || GameDataMng.UserInfo.userCrossing[pastStageID].Complete <= 0)))
		{
			GuideZhangJie guideZhangJie = MyPanelBase.CreatePanel<GuideZhangJie>(PagesRoot.instance.CurPage.gameObject.transform, UnityEngine.Vector3.zero);
			guideZhangJie.Init(bigMapIDFromStage);
		}
		TextureAnimation textureAnimation = ComUICtrl.CreateTexturesAnimation(base.gameObject, new UnityEngine.Vector3(-55.6757f, 54.5215f, 0f), "TextureAnimations/RenWu/BossBtn/head", 6, 4, true, string.Empty, delegate
		{
			PagesRoot.CreatePage<BossChallengePage>(false);
		}, false);
		Goblin goblin = Goblin.CreateSimple(textureAnimation.transform, new UnityEngine.Vector3(-0.861f, 0f, 0f), "RenWu/red_bg", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
		// Spins the red backing a full -360 degrees every 10 seconds, linearly and without end.
		iTween.RotateAdd(goblin.gameObject, iTween.Hash(new object[]
		{
			"z",
			-360,
			"time",
			10,
			"easeType",
			iTween.EaseType.linear,
			"loopType",
			iTween.LoopType.loop
		}));
		SpriteText spriteText = ComUICtrl.CreatText(textureAnimation.gameObject, new UnityEngine.Vector3(-1.91f, -7f, 0f), "BossText", MLString.Boss, UnityEngine.Color.yellow, FontSize.SHI, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 18f, 0f, true);
		// Thai text gets tighter line spacing (0.7); every other language uses 1.
		spriteText.SetLineSpacing((GameConfig.Language == LanguageType.TH) ? 0.7f : 1f);
		spriteText.SetOutline(new UnityEngine.Color(1f, 0f, 0f));
		// The big boss icon and bigBossEffect exist only when BigBossFlag is 0; otherwise the
		// field stays null, and Update's check skips it.
		if (GameDataMng.UserInfo.BigBossFlag == 0)
		{
			ImageButton imageButton = ComUICtrl.CreateImageButton(base.gameObject, new UnityEngine.Vector3(-35f, 54.5215f, -1f), "BigBoss/icon", delegate
			{
				// When the session has changed, the session info is refreshed first so
				// BigBossBtnCallback decides on current state.
				if (GameDataMng.UserInfo.BigBossSessionInfo.IsSessionChanged())
				{
					WebRequestHelper.BigBossGetSessionInfo(delegate(LitJson.JsonData msg)
					{
						this.BigBossBtnCallback();
					});
				}
				else
				{
					this.BigBossBtnCallback();
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
			SpriteText spriteText2 = ComUICtrl.CreatText(imageButton.gameObject, new UnityEngine.Vector3(-0.7f, -6.6f, 0f), "BossText", MLString.BigBoss_Title, UnityEngine.Color.yellow, FontSize.SHI, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 18f, 0f, true);
			spriteText2.SetOutline(new UnityEngine.Color(1f, 0f, 0f));
			spriteText2.SetLineSpacing(1f);
			// The as cast gives null if the loaded object is not a GameObject; the null check then
			// skips parenting.
			this.bigBossEffect = (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Particles/fx_chuan_round1")) as UnityEngine.GameObject);
			if (this.bigBossEffect != null)
			{
				this.bigBossEffect.transform.parent = imageButton.transform;
				this.bigBossEffect.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
				// Hidden at start; Update shows it each frame while the big boss session is in
				// battle.
				this.bigBossEffect.SetActive(false);
			}
		}
		this.VisualBossBtn = ComUICtrl.CreateImageButton(base.gameObject, new UnityEngine.Vector3(-13.1223f, 54.5215f, -1f), "WuHunTuBiao/icon", delegate
		{
			// HaveBoss stays 0 until the first power reply arrives, so early taps open the Prepare
			// panel.
			if (this.HaveBoss == 1)
			{
				if (GameDataMng.UserInfo.VisualBossSessionInfo.IsSessionChanged())
				{
					WebRequestHelper.VisuallBossGetSessionInfo(delegate(LitJson.JsonData msg)
					{
						this.VisualBossBtnCallback();
					});
				}
				else
				{
					this.VisualBossBtnCallback();
				}
			}
			else
			{
				VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Prepare, new object[0]);
			}
		}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		this.VisualBossIconTip = ComUICtrl.CreatText(this.VisualBossBtn.gameObject, new UnityEngine.Vector3(-0.7f, -6.6f, 0f), "VisualBoss", MLString.VisualBossText, UnityEngine.Color.yellow, FontSize.SHI, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 18f, 0f, true);
		this.VisualBossIconTip.SetOutline(new UnityEngine.Color(1f, 0f, 0f));
		this.VisualBossIconTip.SetLineSpacing(1f);
		this.VisualBossEffect = (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Particles/fx_chuan_round1")) as UnityEngine.GameObject);
		if (this.VisualBossEffect != null)
		{
			this.VisualBossEffect.transform.parent = this.VisualBossBtn.transform;
			this.VisualBossEffect.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
			// Stays hidden until a power reply reports HaveBoss as 1.
			this.VisualBossEffect.SetActive(false);
		}
	}

	/// <summary>
	/// If the session is in battle, it fetches the attack info and opens the Battle panel with the
	/// reply as the only argument; otherwise it opens the Prepare panel with no arguments.
	/// </summary>
	private void BigBossBtnCallback()
	{
		if (GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle())
		{
			WebRequestHelper.BigBossGetAttackInfo(delegate(LitJson.JsonData msg)
			{
				BigBossPage.Inst.SwitchPanel(BigBossPage.PanelType.Battle, new object[]
				{
					msg
				});
			});
		}
		else
		{
			BigBossPage.Inst.SwitchPanel(BigBossPage.PanelType.Prepare, new object[0]);
		}
	}

	/// <summary>
	/// Runs only from the icon handler when HaveBoss is 1; it always fetches the attack info before
	/// it opens the Battle panel.
	/// </summary>
	private void VisualBossBtnCallback()
	{
		WebRequestHelper.VisualBossGetAttackInfo(delegate(LitJson.JsonData msg)
		{
			VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Battle, new object[]
			{
				msg
			});
		});
	}

	/// <summary>
	/// Reads the stored stage id (default -1, keyed by game version); goLastCompleteStage steps
	/// back one id. A stored id that exists in MapInfoList with crossing enabled is returned as it
	/// is, except in elite mode. Otherwise it scans from 1. For example, in normal mode with stages
	/// 1–3 at Complete ≥ 100 and no record for 4, the scan stops at 3 and returns 3.
	/// </summary>
	public static int getPastStageID(bool goLastCompleteStage = false)
	{
		int num = UserSetting.getCurUserSetting().GetInt("PastStageID", -1, GameDataMng.GameInfo.Version);
		MyDebug.LogError("getPastStageID: " + num + "+StageSelectChange:" + cMapMainUI.StageSelectChange);
		if (goLastCompleteStage)
		{
			num--;
		}
		if (GameDataMng.GameInfo.MapInfoList.ContainsKey(num) && UserInfoUtils.isStageCrossingEnable(num))
		{
			// In elite mode any id up to 900 is replaced by 901, so a remembered normal stage is
			// not used there.
			if (cMapMainUI.StageSelectChange && num <= 900)
			{
				return 901;
			}
			return num;
		}
		else
		{
			num = 1;
			// In elite mode any id up to 900 exits at once with 901, so elite stages are
			// assumed to start at 901.
			while (GameDataMng.UserInfo.userCrossing.ContainsKey(num) && GameDataMng.UserInfo.userCrossing[num].Complete >= 100)
			{
				// The scan starts at 1, so in elite mode the first pass takes the else branch. If
				// stage 1 has no record of Complete ≥ 100, the loop never runs and 1 is returned.
				if (cMapMainUI.StageSelectChange)
				{
					if (GameDataMng.UserInfo.userCrossing.ContainsKey(num + 1) && num > 900)
					{
						num++;
					}
					else
					{
						num = 901;
						break;
					}
				}
				else
				{
					// Normal mode walks the run of consecutive records. It stops at the last
					// complete stage whose next id has no record, or at the first stage below 100.
					if (!GameDataMng.UserInfo.userCrossing.ContainsKey(num + 1))
					{
						break;
					}
					num++;
				}
			}
			return num;
		}
	}

	/// <summary>
	/// A group of ten big maps comes from the remembered stage; for example, big map 23 gives group
	/// 2, which covers big maps 21–30. Each marker in that group is placed, and the arrows to
	/// nearby groups are added.
	/// </summary>
	private void CreateTask()
	{
		this.goTasks = ComUICtrl.CreateObj(this.bg.gameObject, new UnityEngine.Vector3(0f, 0f, -5f), "Tasks", false);
		int taskIndex = 0;
		int pastStageID = cMapMainUI.getPastStageID(false);
		int num = cMapMainUI.getBigMapGroupNo(pastStageID);
		int bigMapGroupMin = num * 10 + 1;
		int bigMapGroupMax = num * 10 + 10;
		// Group 1 (big maps 11–20) tints the background blue; every other group uses white.
		this.bg.SetCellColor((num == 1) ? new UnityEngine.Color(0f, 0.34f, 0.76f) : UnityEngine.Color.white, 0, 0);
		bool hasRightBtn = false;
		// This arrow exists only when the group does not start at big map 1. It jumps to the first
		// stage of the last big map of the previous group.
		if (bigMapGroupMin != 1)
		{
			this.rightBtn = ComUICtrl.CreateImageButton(this.goTasks, new UnityEngine.Vector3(-63f, 6f, 0f), "CommonBtnUI/jiantou_small", delegate
			{
				// The handler resets the marker and removes the chooser. It then stores the new
				// stage, destroys the whole goTasks tree and rebuilds it, so CreateTask recomputes
				// the group from the stored stage. The bounds it uses are the ones captured when
				// it was built.
				this.theSelected.transform.localPosition = UnityEngine.Vector3.zero;
				OneStageInfo firstStage = UserInfoUtils.getFirstStage(bigMapGroupMin - 1);
				UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
				UnityEngine.Object.Destroy(this.goTasks);
				this.CreateTask();
				if (this.Selectkuang)
				{
					UnityEngine.Object.Destroy(this.Selectkuang.gameObject);
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
			// A negative x scale mirrors the shared arrow sprite so it points the other way.
			this.rightBtn.transform.localScale = new UnityEngine.Vector3(-1f, 1f, 1f);
			MoveUpDown moveUpDown = this.rightBtn.gameObject.AddComponent<MoveUpDown>();
			moveUpDown.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
			moveUpDown.BeStart = true;
			hasRightBtn = true;
		}
		// This arrow appears only when isBigMapCrossing accepts the first big map of the next
		// group.
		if (UserInfoUtils.isBigMapCrossing(bigMapGroupMax + 1))
		{
			this.leftBtn = ComUICtrl.CreateImageButton(this.goTasks, new UnityEngine.Vector3(63f, 6f, 0f), "CommonBtnUI/jiantou_small", delegate
			{
				this.theSelected.transform.localPosition = UnityEngine.Vector3.zero;
				OneStageInfo firstStage = UserInfoUtils.getFirstStage(bigMapGroupMax + 1);
				UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
				UnityEngine.Object.Destroy(this.goTasks);
				this.CreateTask();
				if (this.Selectkuang)
				{
					UnityEngine.Object.Destroy(this.Selectkuang.gameObject);
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
			// Only one arrow gets MoveUpDown. When both exist, Update copies the mirrored x of the
			// animated one onto this one, so they move in step.
			if (!hasRightBtn)
			{
				MoveUpDown moveUpDown2 = this.leftBtn.gameObject.AddComponent<MoveUpDown>();
				moveUpDown2.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
				moveUpDown2.BeStart = true;
			}
		}
		// AllMapInfo keys are big map ids. taskIndex counts only the markers actually created, so
		// the markers fill taskArr slots in enumeration order with no gaps.
		foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> current in GameDataMng.GameInfo.AllMapInfo)
		{
			int key = current.Key;
			if (key >= bigMapGroupMin && key <= bigMapGroupMax)
			{
				if (UserInfoUtils.isBigMapCrossing(key))
				{
					UnityEngine.Vector3 pos = this.taskArr[taskIndex % this.taskArr.Length] + (float)(taskIndex / this.taskArr.Length) * UnityEngine.Vector3.right * 80f;
					cMapMainUiTask cMapMainUiTask = MyPanelBase.CreatePanel<cMapMainUiTask>(this.goTasks.transform, pos);
					cMapMainUiTask.SetData(current.Key, new Action<int>(this.CreateTaskInfo), new Action<UnityEngine.Vector3, int>(this.SetSelectedPos), pastStageID);
					taskIndex++;
				}
			}
		}
	}

	/// <summary>
	/// The dictionary indexer throws if pastStageID is not a key of MapInfoList. Big maps 1–10 give
	/// group 0, and 11–20 give group 1.
	/// </summary>
	private static int getBigMapGroupNo(int pastStageID)
	{
		OneStageInfo oneStageInfo = GameDataMng.GameInfo.MapInfoList[pastStageID];
		int bigMapID = oneStageInfo.BigMapID;
		return (bigMapID - 1) / 10;
	}

	/// <summary>
	/// Checks the unlock level, then offers to jump to the big map of the user's latest stage
	/// before opening ChuangGuanPage.
	/// </summary>
	private void DoEnterBtn(int bigMapId)
	{
		Action<int> intoAction = delegate(int tarMapID)
		{
			base.CreatePage<ChuangGuanPage>(true).setBigMapID(tarMapID, false);
		};
		// The first unlock check uses the entry for MainMenuMeths.curBigMapID, whatever bigMapId
		// is passed. The indexer throws if that id is missing.
		BigCrossing bigCrossing = GameDataMng.GameInfo.BigCrossing[MainMenuMeths.curBigMapID];
		int unlockLevel = bigCrossing.UnlockLevel;
		if (GameDataMng.UserInfo.Level < unlockLevel)
		{
			ComUICtrl.CreatePopTip(string.Format(MLString.ChuangGuan_Unlock, unlockLevel));
			return;
		}
		if (GuidePage.isGuiding)
		{
			intoAction(bigMapId);
			return;
		}
		int userLastStage = UserInfoUtils.GetUserLastStage(cMapMainUI.StageSelectChange);
		int bigMapIDFromStage = GameInfoHelp.GetBigMapIDFromStage(userLastStage);
		BigCrossing bigCrossing2;
		// When the latest stage's big map has an entry, its unlock level replaces the one checked
		// above for the prompt decision.
		if (GameDataMng.GameInfo.BigCrossing.TryGetValue(bigMapIDFromStage, out bigCrossing2))
		{
			unlockLevel = bigCrossing2.UnlockLevel;
		}
		// A result of 0 from GetBigMapIDFromStage, or a level below that unlock level, skips every
		// prompt.
		if (GameDataMng.UserInfo.Level >= unlockLevel && bigMapIDFromStage != 0)
		{
			int pastStageID = cMapMainUI.getPastStageID(false);
			if (bigMapId == bigMapIDFromStage)
			{
				MyDebug.LogError(string.Concat(new object[]
				{
					"lastStageID:",
					userLastStage,
					"+pastStageId:",
					pastStageID
				}));
				// Same big map but a different remembered stage: confirming stores the latest
				// stage as PastStageID before entering, and cancelling enters the requested map.
				if (pastStageID != userLastStage)
				{
					MyDebug.LogError("wwwwwwww");
					ComUICtrl.CreateDialog(base.gameObject, MLString.ChuangGuan_ToLast, MLString.QUE_DING, delegate
					{
						UserSetting.getCurUserSetting().SetInt("PastStageID", userLastStage, GameDataMng.GameInfo.Version);
						intoAction(bigMapIDFromStage);
					}, MLString.QU_XIAO, delegate
					{
						intoAction(bigMapId);
					}, -501f, false, string.Empty, false);
				}
				else
				{
					MyDebug.LogError("uuuuuuuu");
					intoAction(bigMapId);
				}
			}
			else
			{
				MyDebug.LogError("qqqqqqqqq");
				// The requested map differs from the latest stage's big map, so the user chooses
				// between the two.
				ComUICtrl.CreateDialog(base.gameObject, MLString.ChuangGuan_ToLast, MLString.QUE_DING, delegate
				{
					intoAction(bigMapIDFromStage);
				}, MLString.QU_XIAO, delegate
				{
					intoAction(bigMapId);
				}, -501f, false, string.Empty, false);
			}
		}
		else
		{
			MyDebug.LogError("pppppppp");
			intoAction(bigMapId);
		}
	}

	/// <summary>
	/// The title object is created on the first call and reused later; only its text changes.
	/// </summary>
	private void CreateTaskInfo(int bigMapId)
	{
		if (this.TaskInfoObj == null)
		{
			this.TaskInfoObj = ComUICtrl.CreateObj(base.gameObject, new UnityEngine.Vector3(0f, 69.27f, 0f), "TaskInfoObj", false);
			this.reWuName = ComUICtrl.CreatText(this.TaskInfoObj, new UnityEngine.Vector3(0f, 0.1071472f, -2f), "renwuName", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		}
		string text = string.Empty;
		// Korean omits the chapter number prefix and shows only the big map name.
		if (GameConfig.Language != LanguageType.KR)
		{
			text = string.Format(MLString.DI_JI_ZHANG, bigMapId) + "  ";
		}
		BigCrossing bigCrossing = GameDataMng.GameInfo.BigCrossing[bigMapId];
		this.reWuName.Text = text + bigCrossing.Name;
		this.CreateEquip(bigCrossing.EquipID);
	}

	/// <summary>
	/// An equip id with no entry leaves the previous drop display as it is. Otherwise the old icon
	/// is destroyed first. Its stars and labels are its children, so they go with it.
	/// </summary>
	private void CreateEquip(int equipID)
	{
		EquipOrgAttr equipOrgAttr;
		if (GameDataMng.GameInfo.Equip.TryGetValue(equipID, out equipOrgAttr))
		{
			if (this._guanDiDiaoLuo != null)
			{
				UnityEngine.Object.Destroy(this._guanDiDiaoLuo.gameObject);
			}
			float num = -22f;
			if (GameConfig.Language == LanguageType.EN)
			{
				num = -38.8675f;
			}
			this._guanDiDiaoLuo = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(num, -48.3f, -5f), "Equips/" + equipOrgAttr.Image, default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
			this._guanDiDiaoLuo.transform.localScale = new UnityEngine.Vector3(0.6f, 0.6f, 1f);
			float num2 = 37f;
			float num3 = -7f;
			if (GameConfig.Language == LanguageType.EN)
			{
				num3 = -5.4939f;
			}
			// One star per grade point, 9 units apart starting at x = 37; for example, grade 3
			// places stars at 37, 46 and 55.
			for (int i = 0; i < equipOrgAttr.Grade; i++)
			{
				(Goblin.CreateSimple(this._guanDiDiaoLuo.transform, new UnityEngine.Vector3(num2 + (float)(i * 9), num3, -1f), "comm/star", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter) as NormalGoblin).transform.localScale = new UnityEngine.Vector3(2f, 2f, 1f);
			}
			float num4 = 4f;
			float num5 = -20f;
			if (GameConfig.Language == LanguageType.EN)
			{
				num4 = 15f;
				num5 = -15.4818f;
			}
			ComUICtrl.CreatText(this._guanDiDiaoLuo.gameObject, new UnityEngine.Vector3(num2 - num4, num5, -1f), "EquipName", equipOrgAttr.Name, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true).transform.localScale = new UnityEngine.Vector3(1.67f, 1.67f, 1f);
			float num6 = -60f;
			float num7 = -12f;
			if (GameConfig.Language == LanguageType.KR)
			{
				num6 = -73.82793f;
				num7 = -21.55048f;
			}
			if (GameConfig.Language == LanguageType.EN)
			{
				num6 = -18.406f;
				num7 = -24.5532f;
			}
			ComUICtrl.CreatText(this._guanDiDiaoLuo.gameObject, new UnityEngine.Vector3(num6, num7, -1f), "GuanDiDiaoLuo", MLString.GuanDiDiaoLuo, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true).transform.localScale = new UnityEngine.Vector3(1.67f, 1.67f, 1f);
		}
	}

	/// <summary>
	/// Available from the inspector context menu. It sets CurrentTime to the start of the current
	/// day in the offset timezone, plus the time field.
	/// </summary>
	[ContextMenu("Execute")]
	private void execute()
	{
		// Example: TimeOffset 8, CurrentTime 100000 and time 0 give (128800 / 86400) * 86400 =
		// 86400, minus 28800 = 57600.
		GameDataMng.UserInfo.CurrentTime = (GameDataMng.UserInfo.CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) / 86400 * 86400 - GameDataMng.GameInfo.TimeOffset * 3600 + this.time;
		MyDebug.LogError("today = " + GameDataMng.UserInfo.TodayTime);
	}

	/// <summary>
	/// The outer object is moved by SetSelectedPos. The inner child carries the looping bob
	/// animation, so moving the outer one does not fight the tween.
	/// </summary>
	private void CreateSelected()
	{
		this.theSelected = new UnityEngine.GameObject("SelectedObj");
		this.theSelected.transform.parent = this.bg.transform;
		this.theSelected.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -5f);
		UnityEngine.GameObject gameObject = new UnityEngine.GameObject("SelectedObj2");
		gameObject.transform.parent = this.theSelected.transform;
		gameObject.transform.localPosition = new UnityEngine.Vector3(1.719966f, 1.147337f, 0f);
		Goblin.CreateSimple(gameObject.transform, new UnityEngine.Vector3(0f, 0f, -3f), "CityFightUIInfo/mapStageSelected", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
		// The MoveBy amount is the child's y plus 5 (about 6.15 units), played back and forth
		// every 0.5 seconds.
		iTween.MoveBy(gameObject.gameObject, iTween.Hash(new object[]
		{
			"y",
			gameObject.transform.localPosition.y + 5f,
			"time",
			0.5f,
			"EaseType",
			iTween.EaseType.easeOutSine,
			"LoopType",
			iTween.LoopType.pingPong
		}));
	}

	/// <summary>
	/// Chooser overlay. It is destroyed whenever the selection moves or the group changes, so at
	/// most one exists.
	/// </summary>
	private Goblin Selectkuang;

	private int BossAction;

	private int PlayerAction;

	/// <summary>
	/// Flag from the power reply. A value of 1 shows the visual boss effect and sends icon taps to
	/// the Battle panel.
	/// </summary>
	private int HaveBoss;

	/// <summary>
	/// The first tap on a marker moves the selection there. A tap whose position equals the current
	/// selection builds the normal/elite chooser at that position.
	/// </summary>
	private void SetSelectedPos(Vector3 pos, int bigMapID)
	{
		if (this.theSelected.transform.localPosition == pos)
		{
			if (this.Selectkuang)
			{
				UnityEngine.Object.Destroy(this.Selectkuang.gameObject);
			}
			this.Selectkuang = Goblin.CreateSimple(base.transform, pos + new Vector3(0f, 0f, -2f), "WuHunTuBiao/Selectkuang", default(UnityEngine.Rect?), GBE_Anchor.MiddleCenter);
			this.Selectkuang.transform.localScale = new UnityEngine.Vector3(0.3f, 0.6f);
			ImageButton imgBtn = ComUICtrl.CreateImageButton(this.Selectkuang.gameObject, new UnityEngine.Vector3(-3.5f, 11.8f, -2f), "WuHunTuBiao/btn-putong", delegate
			{
				cMapMainUI.StageSelectChange = false;
				this.DoEnterBtn(bigMapID);
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
			imgBtn.transform.localScale = new UnityEngine.Vector3(1.5f, 0.85f);
			ImageButton imageButton = ComUICtrl.CreateImageButton(this.Selectkuang.gameObject, new UnityEngine.Vector3(-3.5f, -11.8f, -2f), "WuHunTuBiao/btn-jingying", delegate
			{
				cMapMainUI.StageSelectChange = true;
				this.DoEnterBtn(bigMapID);
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
			imageButton.transform.localScale = new UnityEngine.Vector3(1.5f, 0.85f);
			// The elite button needs level 200 or above. The highest stage is the larger of
			// GetUserLastStage and every MapInfoID in userCrossing.
			if (GameDataMng.UserInfo.Level >= 200)
			{
				int userLastStage = UserInfoUtils.GetUserLastStage(cMapMainUI.StageSelectChange);
				using (Dictionary<int, OneStageCrossingInfo>.ValueCollection.Enumerator enumerator = GameDataMng.UserInfo.userCrossing.Values.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						OneStageCrossingInfo current = enumerator.Current;
						if (userLastStage < current.MapInfoID)
						{
							userLastStage = current.MapInfoID;
						}
					}
				}
				int bigMapIDFromStage = GameInfoHelp.GetBigMapIDFromStage(userLastStage);
				// A highest stage at 900 or below means no elite stage has been reached. The
				// button is greyed and its callback cleared.
				if (userLastStage <= 900)
				{
					imageButton.SetGray();
					imageButton.ButtonCallBack = null;
				}
				else if (bigMapID > bigMapIDFromStage)
				{
					imageButton.SetGray();
					imageButton.ButtonCallBack = delegate
					{
						ComUICtrl.CreatePopTip(MLString.EliteStageNextOpen);
					};
				}
			}
			else
			{
				imageButton.SetGray();
				imageButton.ButtonCallBack = delegate
				{
					ComUICtrl.CreatePopTip(MLString.EliteStageOpenLevel);
				};
			}
		}
		else
		{
			if (this.Selectkuang)
			{
				UnityEngine.Object.Destroy(this.Selectkuang.gameObject);
			}
			this.theSelected.transform.localPosition = pos;
		}
	}

	/// <summary>
	/// The arrow mirroring runs every frame so the non-animated arrow follows the MoveUpDown motion
	/// of the other.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		this.UpdateGetBossPowerInfo();
		if (this.leftBtn != null && this.rightBtn != null)
		{
			UnityEngine.Vector3 localPosition = this.leftBtn.transform.localPosition;
			localPosition.x = -this.rightBtn.transform.localPosition.x;
			this.leftBtn.transform.localPosition = localPosition;
		}
		// The Unity object check also covers the case where the big boss icon was never built.
		if (this.bigBossEffect)
		{
			this.bigBossEffect.SetActive(GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle());
		}
	}

	private void UpdateGetBossPowerInfo()
	{
		// The timer is reset to 3 before the request is sent. This timer therefore starts at most
		// one request every 3 seconds, whether or not replies have arrived.
		this.InfoDelay -= UnityEngine.Time.deltaTime;
		if (this.InfoDelay < 0f)
		{
			this.InfoDelay = 3f;
			WebRequestHelper.VisualBossGetPower(delegate(LitJson.JsonData msg)
			{
				if (this.visualbosspowerper)
				{
					UnityEngine.Object.Destroy(this.visualbosspowerper.gameObject);
				}
				// Each reply destroys the old count label and builds a new one, so labels do not
				// pile up on the icon.
				this.BossAction = (int)msg["BossAction"];
				this.PlayerAction = (int)msg["PlayerAction"];
				this.HaveBoss = (int)msg["HaveBoss"];
				if (this.HaveBoss == 1)
				{
					this.VisualBossEffect.SetActive(true);
				}
				else
				{
					this.VisualBossEffect.SetActive(false);
				}
				// Shows player/boss actions; for example, PlayerAction 2 and BossAction 5 give
				// "2/5".
				string content = string.Format("{0}/{1}", this.PlayerAction, this.BossAction);
				// All three values at 0 replace the count with a fixed message and grey the icon
				// and its caption.
				if (this.BossAction == 0 && this.PlayerAction == 0 && this.HaveBoss == 0)
				{
					content = MLString.VisualBossAttackNum;
					this.VisualBossBtn.SetGray();
					this.VisualBossIconTip.SetColor(UnityEngine.Color.gray);
				}
				this.visualbosspowerper = ComUICtrl.CreatText(this.VisualBossBtn.gameObject, new UnityEngine.Vector3(-0.12f, -14.86f, 0f), "BossText", content, UnityEngine.Color.red, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
				this.visualbosspowerper.transform.localScale = new UnityEngine.Vector3(1.2f, 1.2f, 1f);
				if (GameConfig.Language == LanguageType.EN)
				{
					this.visualbosspowerper.transform.localPosition = new UnityEngine.Vector3(-0.12f, -19.1f, 0f);
					this.visualbosspowerper.transform.localScale = new UnityEngine.Vector3(0.8f, 0.8f, 1f);
					this.visualbosspowerper.maxWidth = 30f;
					this.visualbosspowerper.SetLineSpacing(1f);
				}
			});
		}
	}
}
