/*
 * Builds and refreshes one lineup list entry for a single card: a clickable portrait with a name
 * line, three equipment slots, and a stats panel with a skill summary. Start2 and RedreshMainInfo
 * both run MainCardImg, EquipInfo and MainInfo in that order. Each of these creates its UI objects
 * only on the first call and afterwards only rewrites their contents from cardInfo, so repeated
 * calls reuse the same objects. Clicking a slot opens an equipment info page, or goes straight to
 * a dressing page when the slot is empty. The dressing page's confirm callback sends a web
 * request, and its other callback rebuilds the slots and stats. Callers hook in through ResetInfo,
 * changeWuJiangAct and changEquipAct.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

internal class ZhenRongItem : UIListItemContainer
{
	/// <summary>
	/// Card shown by this entry. Null means an empty position: the refresh methods then clear the
	/// texts and hide the sprites, and slot clicks do nothing.
	/// </summary>
	public OneCardInfo cardInfo;
	/// <summary>
	/// Position of this entry in its list. CreateEquip adds the guide arrow only when this is 1.
	/// </summary>
	public int listIndex;
	/// <summary>
	/// Invoked at the end of every EquipInfo call, so it fires on the first Start2 build and after
	/// each refresh.
	/// </summary>
	public Action ResetInfo;
	/// <summary>
	/// Receives the current cardInfo, which may be null, when the portrait is clicked.
	/// </summary>
	public Action<OneCardInfo> changeWuJiangAct;
	/// <summary>
	/// Invoked after an equip request succeeds. For type 2 it is also invoked in place of the local
	/// rebuild when the dressing page's second callback runs.
	/// </summary>
	public Action changEquipAct;
	
	Card317 mainImg;
	DJText wuJiangName;
	
	public UIScrollList detailList;
	
	Goblin mainInfoBg;
	Goblin gong;
	Goblin fang;
	Goblin xue;
	Goblin ji;
	SpriteText gongValue;
	SpriteText fangValue;
	SpriteText xueValue;
	SpriteText jiValue;
	/// <summary>
	/// Displayed stat values set by MainInfo. They start from the CalAttribute sums and may be
	/// scaled by peak skill levels.
	/// </summary>
	float AttackAdd;
	float DefenceAdd;
	float HpAdd;
	
	/// <summary>
	/// Per-slot arrays indexed 0..2 in the order EquipInfo creates the slots. Each entry stays null
	/// until its slot is first built.
	/// </summary>
	Goblin[][] equipStars = new Goblin[3][];
	EquipCommon[] equips = new EquipCommon[3];
	
	Goblin[] equipNames = new Goblin[3];
	
	SpriteText[] equipNameValues = new SpriteText[3];
	
	float x_Dis = 3f;

	public override void Start2()
	{
		base.Start2();

		// Same sequence as RedreshMainInfo. Each step builds its objects lazily, so the first call
		// creates them and later calls only update them.
		MainCardImg();
		EquipInfo();
		MainInfo();
	}
	
	void MainCardImg()
	{
		// The portrait, tip text and name label are all created under this one check, so
		// wuJiangName is set whenever mainImg is.
		if (mainImg == null) {
			mainImg = ComUICtrl.CreateComponent<Card317> (transform, new Vector3 (-20.58573f, 17.35927f, -1f));
			
			ComUICtrl.CreatText (mainImg.gameObject, new Vector3 (0f, 41.34401f), "Tip", MLString.DianJi_TuPian_GengHuan, Color.white, 
			     FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
			
			var nameBg = Goblin.CreateSimple (transform, new Vector3 (-57.46351f, -27.18614f, -1f), "comm/name_bg", null, GBE_Anchor.MiddleLeft);
			wuJiangName = ComUICtrl.CreateTextDJ (nameBg.gameObject, new Vector3 (0f, 0f, -1f), "Name", string.Empty, Color.white, 
			                                          FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		}
		
		mainImg.Init (cardInfo, true);
		// Reassigned on each refresh. The delegate reads the cardInfo field at click time, not the
		// value it had when the delegate was assigned.
		mainImg.HeadAct = delegate {
			if (changeWuJiangAct != null) {
				changeWuJiangAct(cardInfo);
			}
		};

		if (cardInfo != null) {
			// Level is shown one higher than stored, e.g. a stored Level 9 appears as Lv 10. The
			// colored faction prefix is followed by a white tag before the name.
			wuJiangName.Text = ZhenYing.getColorName (cardInfo.ZhengYing) + " [#ffffff]" + cardInfo.Name + " Lv " + (cardInfo.Level + 1);
		} else {
			wuJiangName.Text = string.Empty;
		}
	}
	
	public static GB_Goblin_Info SelectInfo(OneCardInfo cardInfo)
	{
			return gbd_comm.CommonCard_B;
	}
	
	public static GB_Goblin_Info SelectInfo(OneEquipInfo equipInfo)
	{
		return gbd_comm.CommonCard_B;
	}

	public void EquipInfo()
	{
		// All three slots share x and step down by y_Dis, so index 2 sits at y - 2*y_Dis, about
		// -13.84.
		float x = 43.73914f;
		float y = 48.33504f;
		float y_Dis = 31.08887f;
		if (cardInfo == null) {
			// Slot index and type differ: indexes 0, 1 and 2 get types 1, 3 and 2. The type picks
			// the background sprites and is the value OnClick receives.
			CreateEquip (null, 1, new Vector3 (x, y), 0);
			
			CreateEquip (null, 3, new Vector3 (x, y - y_Dis * 1), 1);
			
			CreateEquip (null, 2, new Vector3 (x, y - y_Dis * 2), 2);
		}
		else {
			// With a card present, Equips must hold at least three entries, and any of them may be
			// null for an empty slot.
			CreateEquip (cardInfo.Equips [0], 1, new Vector3 (x, y), 0);
			
			CreateEquip (cardInfo.Equips [1], 3, new Vector3 (x, y - y_Dis * 1), 1);
			
			CreateEquip (cardInfo.Equips [2], 2, new Vector3 (x, y - y_Dis * 2), 2);
		}
		
		if (ResetInfo != null) {
			ResetInfo();
		}
	}
	
	/// <summary>
	/// Handles a slot click by its type, and does nothing when no card is shown. The slot's current
	/// equipment is found through OneEquipInfo.GetIndex(type).
	/// </summary>
	void OnClick(int type)
	{
		if (cardInfo != null) {
			var equipInfo = cardInfo.Equips [OneEquipInfo.GetIndex (type)];
			
			// act opens the dressing page. tempPage is the info page to close afterwards, or null
			// when the slot was empty and no info page was opened.
			Action<PageBase> act = tempPage => {
				Action act2 = () => {
					if(tempPage != null){
						GameObject.Destroy(tempPage.gameObject);           
					}
				};

				var dressInfo = PagesRoot.CreatePage<DressEquipPage> (false);

				// The first callback equips the chosen item on the server with CardID, the chosen
				// EquipID and Site set to the slot type. Only when the response arrives does it
				// close both pages, notify changEquipAct and, during a guide, trigger the second
				// main-menu button.
				dressInfo.Init(cardInfo.Equips [OneEquipInfo.GetIndex (type)], type,
				               equipInfo_S => {						
									new WebRequest ("userEquip", "equipWear", msg => {
										GameObject.Destroy(dressInfo.gameObject);
										act2();
										if(changEquipAct!=null){
											changEquipAct();
										}
										if(GuidePage.isGuiding){
											MainMenuMeths.Inst.zhuYeBtnArr[1].ButtonCallBack();
										}
									}, 
									"CardID", cardInfo.ID.ToString(), "EquipID", equipInfo_S.ID.ToString(), "Site", type.ToString());
								},
				                () => {
									// The second callback closes the pages and resets skill
									// groups. It then defers to changEquipAct for type 2 when that
									// is set, and otherwise rebuilds this entry's slots and stats
									// locally.
									GameObject.Destroy(dressInfo.gameObject);
									act2();

									CalAttribute.ResetSkillGroup();

									if (type == 2 && changEquipAct != null) {
										changEquipAct ();
									} else {
										EquipInfo ();
										MainInfo ();
									}
								});
			};

			// A filled slot first shows its info page, whose callback chains into the dressing
			// page.
			if (equipInfo != null) {
				var equipInfoPage = PagesRoot.CreatePage<EquipInfoUI> (false);
				
				equipInfoPage.Init (equipInfo, 
				            equip_S => {
					act(equipInfoPage);
				});
			} else {
				act(null);
			}
		}
	}
	
	/// <summary>
	/// Builds slot index on first use and updates it on every call. The type chooses the empty and
	/// name background sprites, and the click delegate captures it.
	/// </summary>
	void CreateEquip(OneEquipInfo equipInfo, int type, Vector3 pos, int index)
	{
		if (equips [index] == null) {
			var empty = ComUICtrl.CreateObj(gameObject, pos, "EquipObj", false);
			
			equips[index] = ComUICtrl.CreateComponent<EquipCommon>(empty.transform, Vector3.zero);
			equips[index].transform.localScale = new Vector3(0.8529f, 0.8529f, 1f);
			equips[index].JianYing = "EquipBG/empty_" + type;
			
			equipNames[index] = Goblin.CreateSimple(empty.transform, new Vector3(0f, -14.94167f, 2f), "EquipBG/namebg_" + type, null, GBE_Anchor.MiddleCenter);
			equipNameValues[index] = ComUICtrl.CreatText(
				equipNames[index].gameObject, 
				new Vector3(0f, -0.6091309f, -1f), 
				"Name", 
				string.Empty, 
				Color.white, 
				FontSize.SML, 
				SpriteText.Anchor_Pos.Middle_Center, 
				SpriteText.Alignment_Type.Left, 
				100f, 0, true);

			// Thai text gets tighter character spacing.
			if (GameConfig.Language == LanguageType.TH) {
				equipNameValues [index].characterSpacing = 0.85f;
			}

			// The captured type stays fixed for this slot, because the slot objects are built only
			// once per index.
			equips[index].HeadAct = delegate {
				OnClick(type);
			};
		}
		
		if (equipInfo == null) {
			equipNames[index].SetBlack();
			equipNameValues[index].Text = string.Empty;

			// The guide arrow is added only for guide 1016, on the first slot, at list position 1,
			// and only while that slot is empty.
			if(GuidePage.CurGuideType == 1016 && index == 0 && listIndex==1){
				ImageButton equipArrow = ComUICtrl.CreateImageButton(equips[index].transform.parent.gameObject, 
				                                                     new Vector3(0f, 0f, 2f), "EquipBG/empty_1", 
				                                                     delegate {OnClick(type);},
				                          string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
				equipArrow.transform.localScale = new Vector3(0.42f, 0.42f);

				GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Type, equipArrow, null);
			}
		}
		else {
			// A filled slot shows the item name, two spaces, then the level, e.g. a level 5 item
			// as "Name  Lv 5". Unlike the card name, the level gets no +1.
			equipNames[index].SetCommon();
			equipNameValues[index].Text = equipInfo.Name + "  Lv " + equipInfo.Level;
		}
		
		equips[index].Init(equipInfo, true, false);
	}
	
	/// <summary>
	/// Creates seven star sprites under parent for slot index on first use, then shows the first
	/// Grade of them. For example, Grade 3 shows stars 0..2 and clears 3..6, and a null equipInfo
	/// clears all seven.
	/// </summary>
	void CreateEquipStar(Transform parent, OneEquipInfo equipInfo, int index)
	{
		if (parent != null && equipStars[index]==null) {
			equipStars[index] = new Goblin[7];
			float x = -10.4209f;
			for (int i = 0; i < equipStars[index].Length; i++) {
				var pos = new Vector3(x, -10.29746f, -10f);
				equipStars[index][i] = Goblin.CreateSimple(parent, pos, "comm/star_Main", null, GBE_Anchor.MiddleCenter);
				x += 4.15818f;
			}
		}
		
		int star = 0;
		if (equipInfo != null) {
			star = equipInfo.Grade;
		}
		
		for (int i = 0; i < equipStars[index].Length; i++) {
			if (i < star) {
				equipStars[index][i].SetCellColor (Color.white);
			} else {
				equipStars[index][i].SetCellColor (Color.clear);
			}
		}
	}
	
	/// <summary>
	/// Maps type 2 to 3 and type 3 to 2. Any other value, including 1, gives 1.
	/// </summary>
	int SelectSite(int type)
	{
		switch (type) {
			case 2:
				return 3;
			case 3:
				return 2;
			default:
				return 1;
		}
	}
	
	GB_Goblin_Info SelectEquipGBInfo(OneEquipInfo equipInfo)
	{
			return gbd_comm.CommonCard;
	}

	/// <summary>
	/// Draws the stats panel: a background built once, three labelled values, and a skill text in a
	/// second column, all filled from cardInfo or cleared when it is null.
	/// </summary>
	public void MainInfo()
	{
		if (mainInfoBg == null) {
			mainInfoBg = Goblin.CreateSimple(transform, gbd_comm.TextBG1, new Rect(0f, 0f, 610f, 134f), "MainInfoBg", GBE_Anchor.MiddleCenter);
			mainInfoBg.transform.localPosition = new Vector3(0f, -47.70251f);
			
			var mainInfoSub = Goblin.CreateSimple(mainInfoBg.transform, gbd_CommonBg.singleColor, new Rect(0f, 0f, 602f, 128f), "comm/bg_Fang4", GBE_Anchor.MiddleCenter);
			mainInfoSub.SetCellColor(new Color(1f, 1f, 1f, 0.21568628f));
		}
		
		float x = -54.95992f;
		float x_dis = 3;
		
		float y = 10f;
		float y_dis = 7.5f;

		int attackAndAdd = CalAttribute.getAttrSum (cardInfo, "AttackAndAdd");
		int defenceAndAdd =  CalAttribute.getAttrSum (cardInfo, "DefenceAndAdd");
		int hpAndAdd = CalAttribute.getAttrSum (cardInfo, "HPAndAdd");
		
		if (gong == null) {
			gong = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(x, y, -1f), "WenZi/gong", null, GBE_Anchor.UpperLeft);
			// The value text starts to the right of its label, at the label sprite's source width
			// converted by UIManager.ScreenPos2LocalPos plus x_dis.
			gongValue = ComUICtrl.CreatText(gong.gameObject, 
			                                new Vector3(gong.M_GBInfo.Cells[0].SrcRect.width/UIManager.ScreenPos2LocalPos+x_dis, 0.7603378f),
			                                "Attack", string.Empty,Color.white,
			                                FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
		}
		
		if (fang == null) {
			fang = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(x, y - y_dis, -1f), "WenZi/fang", null, GBE_Anchor.UpperLeft);
			fangValue = ComUICtrl.CreatText(fang.gameObject, 
			                                new Vector3(fang.M_GBInfo.Cells[0].SrcRect.width/UIManager.ScreenPos2LocalPos+x_dis, 0.7603378f),
			                                "Defense", string.Empty,Color.white,
			                                FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
		}
		
		if (xue == null) {
			xue = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(x, y - y_dis * 2, -1f), "WenZi/xue", null, GBE_Anchor.UpperLeft);
			xueValue = ComUICtrl.CreatText(xue.gameObject, 
			                               new Vector3(xue.M_GBInfo.Cells[0].SrcRect.width/UIManager.ScreenPos2LocalPos+x_dis, 0.7603378f),
			                               "Hp", string.Empty,Color.white,
			                               FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
		}
		
		// The fourth label sits in the second column at the same y as the first row.
		var jinengPositionY = 10f;
		
		if (ji == null) {
			ji = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(-5.707031f, jinengPositionY, -1f), "WenZi/ji", null, GBE_Anchor.UpperLeft);
			jiValue = ComUICtrl.CreatText(ji.gameObject, 
			                              new Vector3(ji.M_GBInfo.Cells[0].SrcRect.width/UIManager.ScreenPos2LocalPos+x_dis, 0.7603378f),
			                              "JiNengDescr", string.Empty,Color.white,
			                              FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 50f, -1.3f, true);
		}


		// With no card, all four label sprites are made clear and every text is blanked.
		if (cardInfo == null) {
			gong.SetCellColor(Color.clear);
			fang.SetCellColor(Color.clear);
			xue.SetCellColor(Color.clear);
			ji.SetCellColor(Color.clear);
			
			gongValue.Text = string.Empty;
			fangValue.Text = string.Empty;
			xueValue.Text = string.Empty;
			jiValue.Text = string.Empty;
		} else {
			gong.SetCellColor(Color.white);
			fang.SetCellColor(Color.white);
			xue.SetCellColor(Color.white);
			// The defaults are the unscaled sums, and the loop below may overwrite each one with a
			// scaled value.
			AttackAdd = attackAndAdd;
			DefenceAdd = defenceAndAdd;
			HpAdd = hpAndAdd;

			///
			/// 处理巅峰技能
			/// 
			if (GameDataMng.UserInfo.Peakskill != null) {
				// Each peak skill applies to one card ArmsID: skill_id 1-3 need ArmsID 1, 4-6 need
				// ArmsID 2, and 7-9 need ArmsID 3. Within each group the ids in order scale the
				// Attack, Defence and HP sums. The factor is 1 + level/100, truncated to int, e.g.
				// a sum of 1000 with level 15 gives 1150. The dictionary key does not change the
				// result. A later match for the same stat overwrites an earlier one rather than
				// stacking, because each starts from the unscaled sum.
				foreach (KeyValuePair<int, WuHunSkillPromoted> kv in GameDataMng.UserInfo.Peakskill) {
					if(kv.Value.skill_id == 1  && cardInfo.ArmsID == 1)
					{
						if(kv.Key==0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 2 && cardInfo.ArmsID == 1)
					{
						if(kv.Key==0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 3 && cardInfo.ArmsID == 1)
					{
						if(kv.Key==0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 4 && cardInfo.ArmsID == 2)
					{
						if(kv.Key==0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 5 && cardInfo.ArmsID == 2)
					{
						if(kv.Key==0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 6 && cardInfo.ArmsID == 2)
					{
						if(kv.Key==0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 7 && cardInfo.ArmsID == 3)
					{
						if(kv.Key==0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							AttackAdd = (int)(attackAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 8 && cardInfo.ArmsID == 3)
					{
						if(kv.Key==0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							DefenceAdd = (int)(defenceAndAdd * (1+kv.Value.level/100f));
						}
					}
					else if(kv.Value.skill_id == 9 && cardInfo.ArmsID == 3)
					{
						if(kv.Key==0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
						if(kv.Key != 0)
						{
							HpAdd = (int)(hpAndAdd * (1+kv.Value.level/100f));
						}
					}
				}
			}
			// The value turns green when it exceeds the card's base stat and stays white
			// otherwise, e.g. a base Attack of 500 with a shown 560 is green.
			gongValue.Text = (AttackAdd>cardInfo.Attack ? "[#00ff00]" : "[#ffffff]") + AttackAdd;
			fangValue.Text = (DefenceAdd>cardInfo.Defence ? "[#00ff00]" : "[#ffffff]") + DefenceAdd;
			xueValue.Text = (HpAdd>cardInfo.HP ? "[#00ff00]" : "[#ffffff]") + HpAdd;

			// The skill label and text are shown only when PreferSkillStr returns a non-empty
			// string.
			var jiNengStr = PreferSkillStr();
			if (!string.IsNullOrEmpty (jiNengStr)) {
				ji.SetCellColor(Color.white);
				jiValue.Text = jiNengStr;
			} else {
				ji.SetCellColor(Color.clear);
				jiValue.Text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Lists the card's first skill as Name(level/cap), e.g. "X(3/10)", or a gray placeholder when
	/// it has none. Then each non-null equipment with a skill adds a new line, colored by skill
	/// level when CheckFateCard passes for this card and gray otherwise.
	/// </summary>
	string PreferSkillStr()
	{
		string str = string.Empty;
		
		if (cardInfo != null) {

			if(cardInfo.SkillInfo1 != null)
			{
				str += string.Format("{0}({1}/{2})", cardInfo.SkillInfo1.Name, cardInfo.SkillLevel1, cardInfo.SkillInfo1.LevelCap);
			}
			else
			{
				str += MLString.COMMON_GRAY + MLString.NOTHING;
			}
			
			foreach (OneEquipInfo equip in cardInfo.Equips) {
				if (equip != null && equip.SkillInfo != null) {
					var nameColor = string.Empty;
					if(equip.CheckFateCard(cardInfo))
					{
						nameColor = ComUICtrl.SwitchSkillColor(equip.SkillLevel);
					}
					else
					{
						nameColor = MLString.COMMON_GRAY;
					}
					str += "\n" + string.Format(MLString.HUO_DE_CARD_1, nameColor + equip.SkillInfo.Name, equip.SkillLevel);
				}
			}
		}
		
		return str;
	}

	/// <summary>
	/// Swaps in the new card and reruns the same three steps as Start2, reusing the objects already
	/// built.
	/// </summary>
	public void RedreshMainInfo(OneCardInfo cardInfo)
	{
		this.cardInfo = cardInfo;
		MainCardImg ();
		EquipInfo ();
		MainInfo ();
	}
}
