/*
 * Builds and drives a page where the player picks a main equipment, picks a same-EquipID equipment
 * from their own inventory as material, sees the next CuiLianNum preview and the YuanBao cost,
 * then sends the CuiLian request. Start lays out the UI. If MainCard was called earlier, Start
 * then fills the preview and the material list. Choosing a main card through EquipSelectCuiLian
 * resets the preview and rebuilds the list of CuiLianViceNode items, whose taps feed
 * SetViceCardSelected. The confirm button runs its checks, copies the main card and sends the
 * request. A success opens CuiLianResult, which plays its effects and then returns to a fresh
 * CuiLianPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;
using System.Collections;

public class CuiLianPage : StrengthPage
{
	
	GameObject _gbBg ;
	ImageButton _mainCardBtn ;

	AsyncTextureSprite _mainCardImg ;
	AsyncTextureSprite _viceCardImg ;

	AsyncTextureSprite _mainCardBg;
	AsyncTextureSprite _viceCardBg;

	StateButton _daoJuShiYongBtn ;

	private UIScrollList _viceScrollList;
	
	/// <summary>
	/// Main equipment being worked on. MainCard sets it before Start, and ResetImageInfo sets it
	/// afterwards. Null means nothing is chosen, and the confirm button refuses.
	/// </summary>
	private OneEquipInfo _mainCard;
	
	/// <summary>
	/// Snapshot of the main card taken just before the request, so the result page has the before
	/// state next to the after state.
	/// </summary>
	private OneEquipInfo _oldCard=null;
	/// <summary>
	/// Chosen material. ResetImageInfo clears it on every main-card change, and SetViceCardSelected
	/// sets it only to a node whose CardID is 0.
	/// </summary>
	private OneEquipInfo _viceEquip;

	private SpriteText _beforeName;
	private SpriteText _afterName;
	private SpriteText _tipText;
	private SpriteText _cueYinLiang;

	/// <summary>
	/// Cost cached by ResetYinLiangInfo. Callback_QueDing compares it against the YuanBao held at
	/// confirm time.
	/// </summary>
	private int _needGold;
	
	public override int BG_Top_Y {
		
		get {
			return MAIN_TOP;
		}
	}

	/// <summary>
	/// Only stores the card. Start reads it after building the UI, so calling this before Start
	/// preselects a card, while calling it later changes no visuals.
	/// </summary>
	public void MainCard (OneEquipInfo cardInfo)
	{
		_mainCard = cardInfo;
	}

	/// <summary>
	/// Plus icon on the empty main slot. ResetImageInfo destroys it the first time a main card is
	/// chosen.
	/// </summary>
	Goblin _add;

	/// <summary>
	/// Right-hand frame for the after-CuiLian preview. ResetImageInfo turns it gray once the main
	/// card reaches the cap of 10.
	/// </summary>
	Goblin comedCard;
	
	public override void Start ()
	{
		base.Start ();
		
		// Every part below hangs off this root, except the title, which is parented to the page
		// itself.
		_gbBg = ComUICtrl.CreateObj (gameObject, new Vector3 (0f, 16.40675f), "BG", false);
		
        CreateTitle(this.gameObject);
		
		CreateMainCardPart (_gbBg);

        CreateViceCardPart(_gbBg);

        CreateYinLiangPart(_gbBg);

		CreateBtnPart (_gbBg);
		
		// The list starts empty. SetScrollList clears and refills it whenever the main card
		// changes.
		_viceScrollList = ComUICtrl.CreateScrollList (_gbBg,new Vector3(0,-17.90381f,1),"CardList",new Vector2(133,50),false,UIScrollList.ORIENTATION.HORIZONTAL,0.5208f);
		_viceScrollList.snap = true;
		
		_viceScrollList.spacingAtEnds = false;

        // The preview and material list are only filled here when a card was passed in through
        // MainCard beforehand.
        if (_mainCard != null)
        {
            ResetImageInfo(_mainCard);
            SetScrollList(GetViceCards(_mainCard));
        }
	}

    void CreateTitle(GameObject parent)
    {
        // The help button opens the help dialog, and the back button replaces this page with
        // XunLianSelect.
        ComUICtrl.CreateTitle2(parent, 266 - 276, MLString.cuilian, MLString.QIU_ZHU, () =>
        {
            ComUICtrl.CreateDialogTip(this.gameObject, MLString.CuiLianHelp, null, null, string.Empty);
        }, MLString.FAN_HUI, () =>
        {
            CreatePage<XunLianSelect>(true);
        }, FontSize.TITLE);
    }

	void CreateMainCardPart (GameObject parent)
	{
		GameObject leftObj=ComUICtrl.CreateObj (parent, new Vector3 (0f, 0f, -1f),"MainCardObj",false);
		_mainCardBtn = ComUICtrl.CreateImageButton (leftObj, new Vector3(-37.27604f,41.18698f), "ZhuangBei/kuang", Callback_MainCard, MLString.Select_ZhuangBei , SpriteText.Anchor_Pos.Middle_Center , SpriteText.Alignment_Type.Center , 36, 1f);
		// 266 - 276 evaluates to -10, the same offset the title uses.
		_mainCardBtn.spriteText.transform.localPosition = new Vector3(0,266-276);
		
		_mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite> ();
		if (GameConfig.Language == LanguageType.EN)
		{
			_mainCardBtn.spriteText.transform.localScale = new Vector3(0.85f,0.85f,1);
		}
		
		_add = Goblin.CreateSimple (_mainCardBtn.transform, new Vector3 (0, 0,-5), "MainPageInfo/icon_Add", null,GBE_Anchor.MiddleCenter);
		
		_mainCardImg = ComUICtrl.CreateAsyncTextureSprite (_mainCardBtn.gameObject, new Vector3 (0f, 0, -2f));

		// The background is a child of the image, so the 0.6 scale on the next line shrinks both
		// together.
		_mainCardBg = ComUICtrl.CreateAsyncTextureSprite (_mainCardImg.gameObject, new Vector3 (0f, 0, 0.1f));
		_mainCardImg.transform.localScale = new Vector3(0.6f,0.6f,1);

		ComUICtrl.CreatText (_mainCardBtn.gameObject, new Vector3 (0f, 25.57794f, 0), "juexingqian", MLString.Before_CuiLian, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		_beforeName = ComUICtrl.CreatText (_mainCardBtn.gameObject, new Vector3 (0f, -24.49205f, 0), "BeforeName", string.Empty , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
				
		Goblin.CreateSimple (leftObj.transform, new Vector3 (0f, 41.18698f, 0), "TiaoZhan/jiantou_libao").transform.localScale = new Vector3 (0.65f, 0.65f);

		// Mirrors the main slot at +x to hold the after preview.
		comedCard = Goblin.CreateSimple (leftObj.transform, new Vector3 (37.27604f, 41.18698f, 0), "ZhuangBei/kuang");

		_viceCardImg = ComUICtrl.CreateAsyncTextureSprite (comedCard.gameObject, Vector3.back);

		_viceCardBg = ComUICtrl.CreateAsyncTextureSprite (_viceCardImg.gameObject,new Vector3 (0f, 0, 0.1f));
		_viceCardImg.transform.localScale = new Vector3(0.6f,0.6f,1);
		ComUICtrl.CreatText (comedCard.gameObject, new Vector3 (0f, 25.57794f), "juexinghou", MLString.After_CuiLian, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		
		_afterName = ComUICtrl.CreatText (comedCard.gameObject, new Vector3 (0f, -24.49205f), "AfterName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		_tipText = ComUICtrl.CreatText (comedCard.gameObject, new Vector3 (0f, -13.45239f, -2f), "TipText", string.Empty , Color.green, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		_tipText.gameObject.AddComponent<FadeInAndOut> ().speed = 2;
	}
	
	void CreateViceCardPart (GameObject parent)
	{
		GameObject rightParent=ComUICtrl.CreateObj (parent, new Vector3 (0f, 0, -1f),"VicecardObj",false);
		Goblin.Create (rightParent.transform, "Note", new Vector3 (0.5011539f, 12.02771f, 2), gbd_comm.note);

		float height = 12.02771f;
		if (GameConfig.Language == LanguageType.EN) {
			height = 8.03329f;
		}
		ComUICtrl.CreatText (rightParent, new Vector3 (0, height, 0), "XuanWuJiang", MLString.QiangHua_CuiLian, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 50, 0, true);
	}

    void CreateYinLiangPart(GameObject parent)
    {
        GameObject rightParent = ComUICtrl.CreateObj(parent, new Vector3(0f, -57.048f, -1f), "YinLiangObj", false);
		Goblin listBg = Goblin.CreateSimple(rightParent.transform, new Vector3 (0f,0f,1f), "ListSource/ListBgCyan");
		listBg.transform.localScale = new Vector3 (1,0.65f,1);

		// The amount labels sit at xPos and -xPos, so the need and hold texts stay symmetric
		// around the centre. The VN and EN checks below cannot both match.
		float xPos = -42.89272f;
		if (GameConfig.Language == LanguageType.VN) {
			xPos = -55.7817f;
		}

		if (GameConfig.Language == LanguageType.EN) {
			xPos = -53.598f;
		}
		// Shows 0 until ResetYinLiangInfo writes the real cost for a chosen main card.
		xuYaoYinLiang = ComUICtrl.CreatText (rightParent, new Vector3 (xPos, 0f, 0f), "NeedYinLiang", MLString.Use_YuanBao + MLString.TIAOZHAN_ORANGE + "0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);


        _cueYinLiang = ComUICtrl.CreatText(rightParent, new Vector3(-xPos, 0f, 0f), "HoldYinLiang", MLString.DANGQIAN_YUANBAO  + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.YuanBao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

		float height = 9.423046f;
		if (GameConfig.Language == LanguageType.EN) {
			height = 15.25209f;
		}
        ComUICtrl.CreatText(rightParent, new Vector3(1.612757f, height, 0f), "HelpTip", MLString.TIAOZHAN_ORANGE+MLString.CuiLianHelpTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
    }

	void CreateBtnPart (GameObject parent)
	{
		GameObject bottomParent = ComUICtrl.CreateObj (parent, new Vector3 (0f, -71.16394f, -1f),"BtnObj",false);
		ComUICtrl.CreateTexButton(bottomParent, new Vector3 (-3.5755f, 0, 0), Callback_QueDing, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1.0f, -1.5f);
	}

	public void AddValue ()
	{
	}
	
	/// <summary>
	/// Rebuilds the material list from scratch. An empty list gets one placeholder node built from
	/// the main card's EquipOrgAttr plus a shortage label, so _mainCard must be non-null here.
	/// Either way, index 0 is then passed to SetViceCardSelected, and whether the placeholder ends
	/// up selected depends on the ID and CardID that GetOneEquipInfo gives it.
	/// </summary>
	private void SetScrollList (List<OneEquipInfo> cardList)
	{
		_viceScrollList.ClearList (true);
		int index = 0;

		if (0==cardList.Count) {
			
			CuiLianViceNode node=ComUICtrl.CreateComponent<CuiLianViceNode>(null, Vector3.zero);
			
			node.Init(GameInfoHelp.GetOneEquipInfo(_mainCard.EquipOrgAttr),0,SetViceCardSelected);
			ComUICtrl.CreatText(node.gameObject, new Vector3(0, 10, -5), "yangpingka", MLString.SuCai_BuZuo, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 40, 0, true);
			node.SetButtonState=1;
			_viceScrollList.AddItem(node.gameObject);
		}
		else
		{
		
	    foreach (OneEquipInfo card in cardList){
				CuiLianViceNode node=ComUICtrl.CreateComponent<CuiLianViceNode>(null, Vector3.zero);

				// Each node keeps its list position, and its tap handler passes that index back to
				// SetViceCardSelected.
				node.Init(card,index++,SetViceCardSelected);
				
				_viceScrollList.AddItem(node.gameObject);
			}
		}
		
		SetViceCardSelected(0);
	}
	
	/// <summary>
	/// Collects every other owned equipment sharing the main card's EquipID, skipping the main card
	/// itself by ID. A null main card gives an empty list.
	/// </summary>
	List<OneEquipInfo> GetViceCards (OneEquipInfo mainCard)
	{
		List<OneEquipInfo> cardList = new List<OneEquipInfo> ();
		
		if (mainCard != null) {
		foreach(KeyValuePair<int, OneEquipInfo> item in GameDataMng.UserInfo.userEquip){
				OneEquipInfo card = item.Value;
				
				if (card.ID == mainCard.ID) {
					continue;
				}
				
				// 素材卡列表除了主装备的其他自己库内的同名装备
				if(card.EquipID==mainCard.EquipID)
				{
					cardList.Add(card);
				}else {
					continue;
				}	
			}
		}
		
		// Puts items with CardID 0 ahead of those with CardID > 0, so the first slot, which is
		// auto-selected, is usable when possible. For example, [A CardID 3, B CardID 0] becomes
		// [B, A]. List.Sort is unstable, so order inside each group is not preserved.
		cardList.Sort (delegate(OneEquipInfo card1, OneEquipInfo card2) {
			if (card1.CardID== 0 && card2.CardID> 0){
				return -1;
			}
			if (card1.CardID > 0 && card2.CardID == 0){
				return 1;
			}
			return 0;
		});
		
		return cardList;
	}
	
	/// <summary>
	/// Opens the chooser with the current main card marked. When a card is picked, the preview is
	/// reset first, and that clears _viceEquip. Only then is the list rebuilt, so the
	/// auto-selection of index 0 can set _viceEquip again.
	/// </summary>
	private void Callback_MainCard ()
	{
		var selectPage = CreatePage<EquipSelectCuiLian>(false);
		selectPage.SelectCard = _mainCard;
		selectPage.Init( (mainCard) => {
			ResetImageInfo(mainCard);
			Destroy(selectPage.gameObject);
			SetScrollList(GetViceCards(mainCard));
		});
	}
	
	/// <summary>
	/// Returns true when ComN is under a limit that depends on Grade: white or green below 4, blue
	/// up to 4, purple up to 6, orange or red up to 7. Any other grade gives false. For example,
	/// purple with ComN 6 returns true, and purple with ComN 7 returns false.
	/// </summary>
	static bool IsJueXingMax (OneCardInfo tempCard)
	{
		// 判断绝幸等级
		
		switch (tempCard.Grade) {
		case (int)QualityType.LV_WHITE:
		case (int)QualityType.LV_GREEN:
			if (tempCard.ComN < 4){
				return true;
			}
			break;
		case (int)QualityType.LV_BLUE:
			if (tempCard.ComN <= 4){
				return true;
			}
			break;
		case (int)QualityType.LV_PURPLE:
			if (tempCard.ComN <= 6){
				return true;
			}
			break;  
		case (int)QualityType.LV_ORANGE:
		case (int)QualityType.LV_RED:
			if (tempCard.ComN <= 7){
				return true;
			}
			break;
		default:
			break;
		}//绝幸等级end
		
		return false;
	}
	
	/// <summary>
	/// Indexes past the end are logged and ignored. Otherwise every node except the target goes to
	/// state 1. The target goes to state 2 and becomes _viceEquip, unless its CardID &gt; 0, in
	/// which case a tip appears, _viceEquip is cleared and the node's state is left as it was. A
	/// target whose EquipInfo.ID is -1 is treated like a non-target and leaves _viceEquip
	/// unchanged.
	/// </summary>
	private void SetViceCardSelected (int index)
	{
		if(index>=_viceScrollList.Count)
		{
			MyDebug.LogError(("I'm here"));
			return ;
		}
		
		for (int i=0; i<_viceScrollList.Count; i++) {
			
			CuiLianViceNode node=_viceScrollList.GetItem(i) as CuiLianViceNode;
			
			if(node==null)
			{
				continue;
			}
			
			if (i == index && node.EquipInfo.ID != -1)
			{
				if(node.EquipInfo.CardID>0)
				{
					ComUICtrl.CreatePopTip(MLString.KA_ZHU_BU_NENG_CUI_LIAN);
					_viceEquip =null;
				}else{
						node.SetButtonState=2;
						_viceEquip = node.EquipInfo;
				}
			}
			else{
				node.SetButtonState=1;
			}
		}
		
	}
	
	/// <summary>
	/// 设置select card信息
	/// </summary>
	/// <param name="mainCard"></param>
	public void ResetImageInfo (OneEquipInfo mainCard)
	{
		_mainCard = mainCard;
		_viceEquip = null;
		// 选中主卡
         if (mainCard != null)
        {
            if (_add != null) 
            {
                Destroy(_add.gameObject);
            }
			// Base info for the EquipID. Both previews take their type and grade background from
			// it, and the after preview also takes its image and name from it.
			OneEquipInfo tempCard = GameInfoHelp.GetOneEquipInfo(mainCard.EquipID);
			
			// The after preview shows the next step. For example, CuiLianNum 3 gives "Name+4". At
			// 10 or above the slot is emptied and grayed, matching the cap that Callback_QueDing
			// enforces.
			if (_mainCard.CuiLianNum < 10) {
				comedCard.SetCommon();
				_viceCardImg.setDynamicTexture ("Equips/" + tempCard.Image, null);				
				// The background path is built from the type and the grade level that
				// EquipCommon.SelectBGLevel picks.
				_viceCardBg.setDynamicTexture(string.Format("EquipBG/type_{0}_{1}",tempCard.Type,EquipCommon.SelectBGLevel(tempCard.Grade)), null);

				_afterName.Text = tempCard.Name + "+" + (_mainCard.CuiLianNum + 1);
			}else{
				_viceCardImg.setDynamicTexture (string.Empty, null);
				_viceCardBg.setDynamicTexture(string.Empty,null);
                _afterName.Text = string.Empty;
				comedCard.SetGray();
			}
			
			_mainCardImg.setDynamicTexture ("Equips/" + mainCard.Image, null);
			_mainCardBg.setDynamicTexture(string.Format("EquipBG/type_{0}_{1}",tempCard.Type,EquipCommon.SelectBGLevel(tempCard.Grade)), null);

            _beforeName.Text = mainCard.Name;
				
			_mainCardBtn.Text = string.Empty;
			
			// The cost is only refreshed when a main card is set. The null branch below leaves the
			// cost labels as they were.
			ResetYinLiangInfo();
			
		} else {
			// 没选卡
			_mainCardImg.setDynamicTexture (null, null);
			_mainCardBg.setDynamicTexture (null, null);
			_viceCardImg.setDynamicTexture (null, null);
			_viceCardBg.setDynamicTexture (null, null);

            _beforeName.Text = string.Empty;
            _afterName.Text = string.Empty;
			_mainCardBtn.Text = MLString.Select_ZhuangBei;
		}
		
	}

	/// <summary>
	/// A colour tag is chosen by comparing the cost with the YuanBao held. For example, a cost of
	/// 50 with 30 held uses COMMON_RED, and a cost of 30 with 50 held uses TIAOZHAN_ORANGE.
	/// </summary>
	private void ResetYinLiangInfo()
	{
		_needGold = GetNeedGold();
		
		xuYaoYinLiang.Text =string.Format(MLString.Use_YuanBao+((_needGold>GameDataMng.UserInfo.YuanBao)? MLString.COMMON_RED:MLString.TIAOZHAN_ORANGE)+ _needGold); 
		_cueYinLiang.Text = string.Format(MLString.DANGQIAN_YUANBAO +MLString.TIAOZHAN_ORANGE+ GameDataMng.UserInfo.YuanBao);
	}
	
	/// <summary>
	/// Checks run in a fixed order: main card chosen, material chosen, enough YuanBao, material not
	/// locked, main card below 10. The first failure shows its tip and stops, so the request goes
	/// out only when all five pass.
	/// </summary>
	private void Callback_QueDing ()
	{
		if (_mainCard == null) {
			ComUICtrl.CreatePopTip (MLString.QING_XUAN_ZE_JUE_XING_ZhuangBei);
			return;
		}
		if (_viceEquip == null){
			ComUICtrl.CreatePopTip (MLString.ZhuangBei_Select);
			
			return;
		}
		
		if (_needGold > GameDataMng.UserInfo.YuanBao) {
			ComUICtrl.CreatePopTip (MLString.ZhuangBeiSelect_NoYuanBao);
			return;
		}
		
		if (_viceEquip.LockState == true) {
			ComUICtrl.CreatePopTip(MLString.LockTip_Source);
			return;
		}
		if(_mainCard.CuiLianNum>=10){
			
			ComUICtrl.CreatePopTip(MLString.cuilian_xianzhi);
			return ;
		}
		
		CuiLian();
	}
	
	private void CuiLian ()
	{
		// The copy is taken before the request, so the result page gets the pre-CuiLian state even
		// if _mainCard changes afterwards.
		_oldCard = new OneEquipInfo (_mainCard);
		WebRequestHelper.CuiLianCard(_mainCard.ID.ToString(),_viceEquip.ID.ToString(), CombinationConfirmCallBack);
	}
	
	/// <summary>
	/// Branches on the string in "result". "Succeed" opens the result page with a null finish
	/// action, so that page ends by creating a new CuiLianPage. "Failure" shows the
	/// not-enough-YuanBao box, whose button calls SetBtnMainQiangHua. Any other value is only
	/// logged.
	/// </summary>
	private void CombinationConfirmCallBack (JsonData msg)
	{
		if((string)msg["result"]== "Succeed")
		{
			CreatePage<CuiLianResult>(true).Init(_mainCard,_viceEquip ,_oldCard,null);
		}
		else if((string)msg["result"]== "Failure"){
			PopWindowRoot.instance.MsgBox (MLString.YUAN_BAO_BU_ZU_TIP, MLString.QUE_DING, MainMenuMeths.Inst.SetBtnMainQiangHua, string.Empty); 
		} 
		else   
		{
			MyDebug.Log ("CombinationConfirmCallBack Eorr");
		}
		
	}
	
	private void JueXingResult()
	{
	}
	
	/// <summary>
	/// 判断用户库是否有可进行绝幸操作的武将（即星级>0）
	/// </summary>
	/// <returns>
	/// 可操作武将的list
	/// </returns>
	private List<OneEquipInfo> JueXingNum ()
	{
		// Collects owned equipment with Grade > 0 that ComUICtrl.CanCombination accepts by ID.
		List<OneEquipInfo> num = new List<OneEquipInfo> ();
		
		// 注意： 遍历key,value
		foreach(KeyValuePair<int, OneEquipInfo> item in GameDataMng.UserInfo.userEquip){
			OneEquipInfo card = item.Value;
			if (card.Grade > 0 && ComUICtrl.CanCombination(card.ID)
			    ){
				num.Add(card);
			}
		}
		
		return num;
	}
	
	
	private void CombinationCanel()
	{
		// The list is taken before the new page is created, and the tip is shown only when it is
		// empty.
		List<OneEquipInfo> num = JueXingNum();
		
		CreatePage<CuiLianPage>(true); 
		if (num.Count == 0) 
		{
			ComUICtrl.CreatePopTip (MLString.NO_JUEXING_WUJIANG);
		}
	}
	
	private void postWeibo()
	{
	}
	
	/// <summary>
	/// Looks the cost up in UserInfo.CuiLianCost, keyed by the main card's current CuiLianNum. For
	/// example, CuiLianNum 2 reads CuiLianCost[2]. A missing table or key gives 0. _mainCard must
	/// be non-null.
	/// </summary>
	private int GetNeedGold()
    {
        int needGold;

        if (GameDataMng.UserInfo.CuiLianCost != null && GameDataMng.UserInfo.CuiLianCost.TryGetValue(_mainCard.CuiLianNum, out needGold))
        {
            return needGold;
        }


		return 0;
    }
	
	/// <summary>
	/// When the page is shown again, each node is re-initialised with its own EquipInfo so its
	/// display updates. The one-argument Init keeps the node's index and select callback.
	/// </summary>
	public override void OnPageEnable ()
	{
		base.OnPageEnable ();
		
		
		
		if(_viceScrollList!=null)
		{
			for(int i=0;i<_viceScrollList.Count;i++)
			{
				
				CuiLianViceNode node=_viceScrollList.GetItem(i) as CuiLianViceNode;
				
				if(node!=null)
				{
					node.Init(node.EquipInfo);
				}
			}
		}
	}
}
	
/// <summary>
/// 合成成功界面
/// </summary>
public class CuiLianResult : PageBase
{
	/// <summary>
	/// 主卡
	/// </summary>
	private OneEquipInfo _mainCard;
	
	/// <summary>
	/// 合成卡
	/// </summary>
	private OneEquipInfo _viceCard;
	
	/// <summary>
	/// 合成前卡
	/// </summary>
	private OneEquipInfo _oldCard;
	
	/// <summary>
	/// Run when the closing blink is tapped. Null means a new CuiLianPage is opened instead.
	/// </summary>
	private System.Action _finishAct;

	public override int BG_Top_Y {

		get {
			return MAIN_TOP;
		}
	}

	/// <summary>
	/// Only stores values. It must be called before Start runs, because Start passes these cards to
	/// CuiLianMedia.
	/// </summary>
	public void Init(OneEquipInfo mainCard,OneEquipInfo viceCard,OneEquipInfo oldEquip,System.Action finishAct)
	{			
		_mainCard = mainCard;
		_viceCard = viceCard;
		_oldCard = oldEquip;
		_finishAct = finishAct;
	}
	
	public override void Start ()
	{
		CuiLianMedia.Create(this.transform, _mainCard, _viceCard, _oldCard);
		
		SEManager.playSE ("qianhua_move");
		
		// The delays are 2 s and 1.5 s, so LiuXing fires first, at 1.5 s, and JingGuang fires half
		// a second later.
		Invoke ("JingGuang", 2);
		Invoke ("LiuXing", 1.5f);
	}
	
	void JingGuang ()
	{
		SEManager.playSE ("xunlianEffect");
		GameObject parent=ComUICtrl.CreateObj (this.gameObject, new Vector3 (0, 0, -385), "WhitePar",false);
        // Resources.Load gives null if the prefab is absent, and the cast then leaves bg null, so
        // the block below is skipped.
        GameObject bg = Instantiate(Resources.Load("fbx/guang", typeof(GameObject))) as GameObject;
		if (bg!=null) {
			bg.transform.parent=parent.transform;
			bg.transform.localPosition=new Vector3(0,0,0);
			bg.transform.localScale=Vector3.one;
			bg.transform.Rotate(new Vector3(0,0,0)) ;
			short height = 0;
			short width = 0;
			Renderer renderer = bg.GetComponent<Renderer> ();
			// The texture loader reports height and width through the refs. Those values are not
			// used here.
			renderer.material.mainTexture = LPK_Manager.TryLoadExtTex ("GainCardInfo/guang", ref height, ref width);
		}
	}
	
	void LiuXing ()
	{
		GameObject parent=ComUICtrl.CreateObj (this.gameObject, new Vector3 (0, 0, -400), "WhitePar",false);
        GameObject bg = Instantiate(Resources.Load("fbx/liuxing", typeof(GameObject))) as GameObject;
		if (bg!=null) {
			bg.transform.parent=parent.transform;
			bg.transform.localPosition=new Vector3(0,0,0);
			bg.transform.localScale=Vector3.one;
			bg.transform.Rotate(new Vector3(0,0,0)) ;
		}
		
		// The blink is created from LiuXing, so it appears at 1.5 s, before the light effect.
		EndAction ();
	}
	
	void EndAction ()
	{
		GameObject parent=ComUICtrl.CreateObj (this.gameObject, new Vector3 (0, 0, -350), "Obj",false);
		
		// The -30 and -100 are passed straight to CreateBlink. Tapping the blink runs the finish
		// action, or opens a new CuiLianPage when there is none.
		ComUICtrl.CreateBlink (parent, ()=>{
			if (_finishAct!=null){
				_finishAct();
			}else{
            CreatePage<CuiLianPage>(true);}
		},-30,-100);
		
	}
	
	void Callback_FanHui ()
	{
		if (_finishAct!=null){
			_finishAct();
		}else{
            CreatePage<CuiLianPage>(true);}
	}
}
	
/// <summary>
/// 合成界面下方ViceNode卡
/// </summary>
public class CuiLianViceNode : UIListItemContainer
{
	/// <summary>
	/// Equipment this list item shows. The page reads it back through EquipInfo when selecting and
	/// when re-initialising on enable.
	/// </summary>
	OneEquipInfo _equipInfo;
	EquipCommon equipImg;

	System.Action< int> _selectAction;
	StateButton _selectBtn;
	
	public OneEquipInfo EquipInfo {
		get {
			return _equipInfo;
		}
	}

	/// <summary>
	/// Write-only setter. The select button is created on first use, so a state can be set before
	/// Start2 has run. Its tap reports this item's index to the page.
	/// </summary>
	public int SetButtonState{
		set {
			if(_selectBtn==null){
				_selectBtn=ComUICtrl.CreateStateButton(gameObject, new Vector3(7.397091f,0.8218994f, -10), "CommonBtnUI/select_big", ()=>{
					_selectAction(index);
				}, string.Empty , FontSize.None, 100, 1, 1);
				_selectBtn.transform.localScale = new Vector3(0.7579838f,0.7579838f,1);
			}
						_selectBtn.SetButtonState(value);
		}
		
	}
	
	/// <summary>
	/// Refresh path. Once started, only the image is re-initialised, and otherwise Start is called
	/// to build the item.
	/// </summary>
	public void Init (OneEquipInfo equipInfo)
	{
		_equipInfo = equipInfo;
		if(m_started)
		{
			equipImg.Init(equipInfo,false,false);
		}
		else{
			Start();
		}
	}
	
	/// <summary>
	/// Only stores data. No UI is built until Start2, which needs _equipInfo to be set first.
	/// </summary>
	public void Init (OneEquipInfo equipInfo,int index,System.Action<int> selectAction)
	{
		_equipInfo = equipInfo;
		_selectAction=selectAction;
		this.index = index;
	}

	public override void Start2 ()
	{
		base.Start2 ();
		
		equipImg = ComUICtrl.CreateComponent<EquipCommon>(this.transform, new Vector3 (0, 8.344635f));

		equipImg.Init (_equipInfo,false,false);
		equipImg.transform.localScale = new Vector3(0.9f,0.9f,1);		 		
		
		// Tapping the card first resets this item to state 1. The page's selection pass can then
		// set it to 2 if the item is usable.
		GoblinButton.Create(equipImg.CardGoblin, ()=>{
			SetButtonState=1;
			_selectAction(index);
		});
		
		string name = _equipInfo.Name;
		// At LevelCap the max-level label is shown. Otherwise EN puts JI before the number, for
		// example JI + "5", and other languages put it after, for example "5" + JI.
		if (_equipInfo.Level == _equipInfo.EquipOrgAttr.LevelCap) {
			name = name + "\n" + MLString.Man_Ji;
		} else {
            if (GameConfig.Language == LanguageType.EN)
            {
				name = name + "\n" + MLString.JI + _equipInfo.Level;
			}
			else{
				name = name + "\n" + _equipInfo.Level + MLString.JI;
			}
        }
		
		ComUICtrl.CreatText (gameObject, new Vector3 (0, -4.845261f), "ViceDescr", name , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100, 0, true);

		// Guarantees the select button exists, starting in the unselected state.
		SetButtonState=1;
	}
	
	
	/// <summary>
	/// 选择副将卡
	/// </summary>
	private void Callback_SelectCard ()
	{
		_selectAction(index);
	}
	
	/// <summary>
	/// 已选中副将卡
	/// </summary>
	private void Callback_Selected ()
	{
		// Resets to unselected before notifying the page, as the card tap does.
		SetButtonState=1;
		this._selectAction(index);
	}
}


/// <summary>
/// 主副装备选择界面
/// </summary>
public class EquipSelectCuiLian : ChooseEquipPage
{
    private List<OneEquipInfo> _equipList = new List<OneEquipInfo>();


    public override string Title
    {
        get
        {
            // The getter always returns this fixed title. A value assigned through the setter goes
            // to the base class and is not returned here.
            return MLString._cuilian_tip;
        }
        set
        {
            base.Title = value;
        }
    }

	public List<OneEquipInfo> EquipList{
		get{ return _equipList;}
		set{ _equipList = value;}
	}

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
    {
        string extraStr = MLString.UnionPost_Selected;
        System.Action<OneEquipInfo> Callback_Btn = BtnCallback;

        // Each node gets the selected label, a flag from CanBeAwaked and the matching text.
        var nodeProxy = EquipChooseNodeProxy.CreateItem(equipInfo, Callback_Btn, ref imp, extraStr,false, equipInfo.CanBeAwaked(), MLString.Equip_CanBeAwaked);

        return nodeProxy;
    }


    public override Comparison<OneEquipInfo> Comparer
    {
        get
        {
            // Sorts awakable equipment first, then equipment with a non-null EquipCard, then
            // defers to the base comparer. For example, an awakable item ranks before a
            // non-awakable one with an EquipCard.
            return (equip1, equip2) =>
            {
                 bool breakthroughEquip1 = equip1.CanBeAwaked();
                bool breakthroughEquip2 = equip2.CanBeAwaked();
                if (breakthroughEquip1 && !breakthroughEquip2)
                {
                    return -1;
                }
                if (!breakthroughEquip1 && breakthroughEquip2)
                {
                    return 1;
                }
                bool canBreak1 = equip1.EquipCard != null;
                bool canBreak2 = equip2.EquipCard != null;
                if (canBreak1 && !canBreak2)
                {
                    return -1;
                }
                if (!canBreak1 && canBreak2)
                {
                    return 1;
                }
				return base.Comparer(equip1, equip2);
            };
        }
        set
        {
            base.Comparer = value;
        }
    }

}

class JueXingListPage : ChooseWuJiangPage
{
	protected override bool OtherFilterCondition(OneCardInfo cardInfo)
	{
		// `&&` binds tighter than `||`, so this is true when OrgCardID is in 5001..5019, when
		// Grade is below LV_WHITE, or when ComN is 4 or more. For example, OrgCardID 5010 gives
		// true whatever its grade.
		return cardInfo.OrgCardID < 5020 && cardInfo.OrgCardID >=5001  || cardInfo.Grade < (int)QualityType.LV_WHITE||cardInfo.ComN>=4;
	}
	
	public override Comparison<OneCardInfo> Comparer
	{
		get {
			
			// Cards that CanBeAwaked sort ahead of those that cannot. Ties fall through to the
			// base comparer.
			return (card1,card2)=>{
				if (card2.CanBeAwaked() &&!card1.CanBeAwaked()){
					return 1;
				}
				if (!card2.CanBeAwaked() && card1.CanBeAwaked()){
					return -1;
				}
				return base.Comparer(card1,card2);
			};
		}
		set{
			base.Comparer = value;
		}

	}
}
