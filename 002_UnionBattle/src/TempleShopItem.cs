/*
 * Shows one goods slot of the temple shop and lets the player buy it. The owning list calls
 * setDate with the slot index and goods info, and Start2 then builds the name label, count and
 * frame, the item picture (showItem) and the price (showPrice). showPrice also sets m_money, the
 * currency that requestPurchase checks the player's balance against before it shows a confirm
 * dialog. A confirmed purchase goes to the server through purchaseGoods. A successful reply greys
 * the slot and opens a reward panel under parent. Bought state is kept in
 * GameDataMng.UserInfo.TempleShopGoods at itemIdx, so itemIdx must match that list.
 */
using System;
using UnityEngine;
using LitJson;

public class TempleShopItem : UIListItemContainer
{
	private  GoblinButton btnBuy;
	private  TempleShopGoodInfo goodInfo;
	private  SpriteText mItemName;

	private  NumberSprite numberSprite;

	private  Goblin goblinImg;
	private  CardCommon cardImg;
	private  EquipCommon equipImg;
	/// <summary>
	/// Transform the reward panel is created under after a successful purchase; the list sets it
	/// right after setDate.
	/// </summary>
	public   GameObject parent;
	/// <summary>
	/// Index into GameDataMng.UserInfo.TempleShopGoods that requestPurchase and disableBuyBtn read
	/// and write, so it must be the same key this slot's goodInfo came from.
	/// </summary>
	private  int itemIdx;

	private enum MoneyType
	{
		MONEY_GONGXIAN,
		MONEY_JINPAI,
		MONEY_HUNYU,
		MONEY_YINLIANG,
		MONEY_YUANBAO,
		MONEY_UNKNOW
	}
	/// <summary>
	/// Set only by showPrice, so it stays at its default until Start2 has run; requestPurchase
	/// switches on it.
	/// </summary>
	private MoneyType m_money;

	/// <summary>
	/// Needs goodInfo from setDate before it runs, because showItem, showPrice and the had_buy
	/// check all read it. showPrice must run before any click, since it chooses m_money.
	/// </summary>
	public override void Start2()
	{
		base.Start2();

		mItemName = ComUICtrl.CreatText(gameObject, new Vector3(0, -13.52874f, -2f), "ItemName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		// Text backing is a child of the name label, so it moves with the label.
		Goblin goblin = Goblin.CreateSimple(mItemName.transform, new Vector3(0f, 0f, 1f), "JiangLi/txtbg");
		goblin.transform.localScale = new Vector3(1.2f, 0.61f, 1f);

		numberSprite = ComUICtrl.CreateNumSprite(gameObject, new Vector3(6.550735f, -8.295601f, -2f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
		numberSprite.transform.localScale = new Vector3(0.5f, 0.5f, 1);

		Goblin goblin2 = Goblin.Create(transform, "kuang", new Vector3(0f, -5.65752f, 0f), gbd_comm.TempleShopKuang);
		goblin2.transform.localScale = new Vector3(1.2f, 1.2f, 1);

		// The frame sprite is the click target; every click goes to requestPurchase.
		btnBuy = GoblinButton.Create(goblin2, new Action(requestPurchase), 0);

		showItem();
		showPrice();

		// Goods the server already marks as bought start greyed and disabled.
		if (goodInfo.had_buy != 0)
		{
			disableBuyBtn();
		}
	}

	/// <summary>
	/// Stores the data first and only then starts the component, so Start2 finds goodInfo set. If
	/// the component has already started, the new data is not redrawn here.
	/// </summary>
	public void setDate(int idx, TempleShopGoodInfo info)
	{
		goodInfo = info;
		itemIdx = idx;

		if (!m_started)
		{
			Start();
		}
	}

	public void requestPurchase()
	{
		// Reads the shared goods list, not goodInfo, so a purchase recorded by disableBuyBtn
		// blocks a second request from this slot.
		if (GameDataMng.UserInfo.TempleShopGoods[itemIdx].had_buy != 0)
		{
			return;
		}

		// Each currency branch compares the balance with the price. Enough funds opens a confirm
		// dialog that calls purchaseGoods. Too little shows a tip, or for two currencies a dialog
		// that leads elsewhere. MONEY_UNKNOW does nothing.
		switch (m_money)
		{
		case MoneyType.MONEY_GONGXIAN : 
			{
				if(GameDataMng.UserInfo.Union.UnionMember.BuyPoint >= goodInfo.costGongxian)
				{
					var tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.costGongxian + MLString.Union_GongXian);
					ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => purchaseGoods());
				}
				else
				{
					ComUICtrl.CreatePopTip(MLString.UnionShop_Score_Tip);
				}
				break;
			}
		case MoneyType.MONEY_JINPAI :
			{
				if(GameDataMng.UserInfo.Union.UnionMember.Medal >= goodInfo.costJinpai)
				{
					var tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.costJinpai + MLString.Union_JinPai);
					ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => purchaseGoods());
				}
				else
				{
					ComUICtrl.CreatePopTip(MLString.UnionShop_Medal_Tip);
				}
				break;
			}
		case MoneyType.MONEY_HUNYU :
			{
				int ccount = 0;
				// Count stored under key 37 in the player's items. TryGetValue leaves ccount at 0
				// when the key is absent, so any positive price then counts as unaffordable.
				GameDataMng.UserInfo.userItem.TryGetValue(37,out ccount);
				if(ccount >= goodInfo.costHunyu)
				{
					var tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.costHunyu + MLString.HunYu);
					ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => purchaseGoods());
				}
				else
				{
					ComUICtrl.CreateDialog(gameObject, MLString.HunYuBuZu, MLString.JIE_YUAN_QU_LIAN_HUA, () => MainMenuMeths.Inst.GotoLianHuaLu());
				}
				break;
			}
		case MoneyType.MONEY_YINLIANG :
			{
				if(GameDataMng.UserInfo.Gold >= goodInfo.costYinliang)
				{
					var tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.costYinliang + MLString.TONG_QIAN);
					ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => purchaseGoods());
				}
				else
				{
					ComUICtrl.CreatePopTip(MLString.XiLian_LackOfYinLiang);
				}

				break;
			}
		case MoneyType.MONEY_YUANBAO :
			{
				if(GameDataMng.UserInfo.YuanBao >= goodInfo.costYuanbao)
				{
					var tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.costYuanbao + MLString.YUAN_BAO);
					ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => purchaseGoods());
				}
				else
				{
					ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () => MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing));
				}

				break;
			}
		default:
			break;
		}
	}

	public void purchaseGoods()
	{
		// Sends only the goods id. The result arrives asynchronously in purchaseCallback.
		WebRequestHelper.RequestPurchaseTempleGoods(goodInfo.id, purchaseCallback);
	}

	/// <summary>
	/// Shape of the purchase reply: result holds the status text, and Reward is the granted reward
	/// handed to the reward panel.
	/// </summary>
	public class MsgFormat
	{
		public string result;
		public bagReward Reward;
	}

	public void purchaseCallback(JsonData msg)
	{
		var format = GameDataMng.JsonToObject<MsgFormat>(msg);
		MyDebug.Assert(format.Reward != null, "Assert error!");
		// Any result other than "Succeed" leaves the slot untouched and shows nothing.
		if ("Succeed" == format.result)
		{
			disableBuyBtn();
			// The panel sits at z -300 under parent, so it draws in front of the shop list.
			BaoXiang reward =  MyPanelBase.CreatePanel<BaoXiang>(parent.transform, new Vector3(0,0,- 300));
			reward.SetData(format.Reward, null);
		}
	}

	/// <summary>
	/// Disables the button, increments the shared had_buy counter so requestPurchase refuses later
	/// clicks, and greys whichever picture showItem created. The unused picture fields stay null.
	/// </summary>
	private void disableBuyBtn()
	{
		btnBuy.enabled = false;
		GameDataMng.UserInfo.TempleShopGoods[itemIdx].had_buy++;

		if (goblinImg != null)
		{
			goblinImg.SetGray();
		}

		if (cardImg != null)
		{
			MyDebug.Log("set gary");
			cardImg.SetGray();
		}

		if (equipImg != null)
		{
			equipImg.SetGray();
		}
	}

	private void showItem()
	{
		if (goodInfo == null)
		{
			MyDebug.LogError("null info!");
			return;
		}

		// The count shows with an "x" prefix, so 5 displays as "x5".
		numberSprite.SetNumber("x" + goodInfo.item_count);

		// item_type picks the renderer. A type that matches none leaves the slot with only the
		// count and an empty name.
		if (goodInfo.item_type == "Item")
		{
			showDaoJu();
		}
		else if (goodInfo.item_type == "CShred")

		{
			showHuFu();
		}
		else if (goodInfo.item_type == "EquipScrap")
		{
			showSuiPian();
		}
		else if (goodInfo.item_type == "Card")
		{
			showWuJiang();
		}
		else if (goodInfo.item_type == "Equip")
		{
			showZhuangBei();
		}

	}

	private void showDaoJu()
	{
		// Each show method looks up static config by item_id and logs then returns when it is
		// missing, which leaves the picture field null and the name empty.
		OneItemInfo info = null;
		GameDataMng.GameInfo.Item.TryGetValue(goodInfo.item_id, out info);

		if (info == null)
		{
			MyDebug.LogError("no item info: item id = " + goodInfo.item_id);
			return;
		}

		goblinImg = Goblin.Create(transform, "DaoJu", new Vector3(0, 0, -1f), gbd_comm.DaoJu);
		goblinImg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		goblinImg.SetCellTexture("DaoJu/" + info.Image, 1, 0);

		mItemName.Text = info.Name;
	}

	private void showHuFu()
	{
		CardOrgAttr cardInfo = null;
		GameDataMng.GameInfo.CardAllInfo.TryGetValue(goodInfo.item_id, out cardInfo);

		if (cardInfo == null)
		{
			MyDebug.LogError("no card info: item id = " + goodInfo.item_id);
			return;
		}

		// Frame behind the card at z -1; the card itself sits in front at z -2.
		Goblin kuang = Goblin.Create(transform, "gbd_TiaoZhan.wujiang", new Vector3(0,0,-1f), gbd_TiaoZhan.wujiang);
		kuang.SetCellTexture("blackwhite/white", 0, 0);
		kuang.transform.localScale = new Vector3(0.6f, 0.6f, 1);

		cardImg = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(0, 0, -2f));

		// Set before Init so the card is created with the silhouette flag in effect.
		cardImg.IsSilhouette = true; 
		cardImg.Init(cardInfo.ID, true, false, false);
		cardImg.transform.localScale = new Vector3(0.8f, 0.8f, 1);

		// The grade colour tag is prepended, so the label text is coloured by the card's grade.
		mItemName.Text = getColor(cardInfo.Grade) + cardInfo.Name + MLString.HU_FU;
	}

	private void showWuJiang()
	{
		CardOrgAttr cardInfo = null;
		GameDataMng.GameInfo.CardAllInfo.TryGetValue(goodInfo.item_id, out cardInfo);
		
		if (cardInfo == null)
		{
			MyDebug.LogError("no card info: item id = " + goodInfo.item_id);
			return;
		}
		
		cardImg = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(0, 0, -1f));
		
		cardImg.IsSilhouette = true; 
		cardImg.Init(cardInfo.ID, true, false, false);
		cardImg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		
		mItemName.Text = getColor(cardInfo.Grade) + cardInfo.Name;
	}

	private void showSuiPian()
	{
		EquipOrgAttr equipInfo = null;
		GameDataMng.GameInfo.Equip.TryGetValue(goodInfo.item_id, out equipInfo);
		
		if (equipInfo == null)
		{
			MyDebug.LogError("no equip info: item id = " + goodInfo.item_id);
			return;
		}

		// Frame behind the equipment at z -1; the equipment picture sits in front at z -2.
		Goblin kuang = Goblin.Create(transform, "gbd_TiaoZhan.EquipSuiPian", new Vector3(0,0,-1f), gbd_TiaoZhan.EquipSuiPian);
		kuang.SetCellTexture("blackwhite/white", 1, 0);
		kuang.SetCellTexture("blackwhite/white", 0, 0);
		kuang.transform.localScale = new Vector3(0.6f, 0.6f, 1);

		equipImg = ComUICtrl.CreateComponent<EquipCommon>(transform, new Vector3(0, 0, -2f));
		equipImg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		equipImg.Init(equipInfo.ID, true, false);
		
		mItemName.Text = getColor(equipInfo.Grade) + equipInfo.Name + MLString.SUI_PIAN;
	}

	private void showZhuangBei()
	{
		EquipOrgAttr equipInfo = null;
		GameDataMng.GameInfo.Equip.TryGetValue(goodInfo.item_id, out equipInfo);
		
		if (equipInfo == null)
		{
			MyDebug.LogError("no equip info: item id = " + goodInfo.item_id);
			return;
		}

		equipImg = ComUICtrl.CreateComponent<EquipCommon>(transform, new Vector3(0, 0, -1f));
		equipImg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		equipImg.Init(equipInfo.ID, true, false);

		mItemName.Text = getColor(equipInfo.Grade) + equipInfo.Name;
	}

	/// <summary>
	/// Uses the first nonzero cost in the order contribution, medal, hunyu, silver, yuanbao. For
	/// example, costJinpai 50 with costYuanbao 10 gives MONEY_JINPAI at price 50. All zero gives
	/// MONEY_UNKNOW, no icon and a price text of "0".
	/// </summary>
	private void showPrice()
	{
		int price  = 0;
		Vector3 pos_ico = new Vector3(-8.447781f, -19.24968f, -3f);
		Vector3 pos_num = new Vector3(-3.458481f, -19.15842f, -3f);

		if (goodInfo.costGongxian != 0)
		{
			m_money = MoneyType.MONEY_GONGXIAN;
			price = goodInfo.costGongxian;
			Goblin.CreateSimple(transform, pos_ico, "Union/Home/ico_gongxian");
		}
		else if (goodInfo.costJinpai != 0)
		{
			m_money = MoneyType.MONEY_JINPAI;
			price = goodInfo.costJinpai;
			Goblin.CreateSimple(transform, pos_ico, "Union/Home/ico_jinpai");
		}
		else if (goodInfo.costHunyu != 0)
		{
			m_money = MoneyType.MONEY_HUNYU;
			price = goodInfo.costHunyu;

			Goblin isprite = Goblin.CreateSimple(transform, pos_ico, "DaoJu/hunyu");
			isprite.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		}
		else if (goodInfo.costYinliang != 0)
		{
			m_money = MoneyType.MONEY_YINLIANG;
			price = goodInfo.costYinliang;
			Goblin isprite = Goblin.CreateSimple(transform, pos_ico, "DaoJu/YinLiang");
			isprite.transform.localScale = new Vector3(0.3f, 0.3f, 1);

		}
		else if (goodInfo.costYuanbao != 0)
		{
			m_money = MoneyType.MONEY_YUANBAO;
			price = goodInfo.costYuanbao;
			Goblin kuang = Goblin.CreateSimple(transform, pos_ico, "DaoJu/YuanBao");
			kuang.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		}
		else
		{
			m_money = MoneyType.MONEY_UNKNOW;
			price = 0;
		}

		SpriteText spt = ComUICtrl.CreatText(gameObject, pos_num, "price", price.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		// Black backing behind the price text, created as a child of the text so it follows it.
		Goblin kuang2 = Goblin.CreateSimple(spt.transform, new Vector3(6.457123f, 0, 1), "JiangLi/txtbg");
		kuang2.SetCellColor(Color.black);
		kuang2.transform.localScale = new Vector3(1f, 0.47f, 1f);
	}

	/// <summary>
	/// Maps grades 0 to 6 to a colour tag. Any other grade keeps the initial value, which is the
	/// same tag as grade 6.
	/// </summary>
	private string getColor(int grade)
	{
		string color = "[#FF7265]";

		switch(grade)
		{
		case 0:
			color = "[#BBBBBB]";
			break;
		case 1:
			color = "[#7ADF47]";
			break;
		case 2:
			color = "[#6DDAFF]";
			break;
		case 3:
			color = "[#DE89FE]";
			break;
		case 4:
			color = "[#ffb910]";
			break;
		case 5:
			color = "[#FFB865]";
			break;
		case 6:
			color = "[#FF7265]";
			break;
			
		}

		return color;
	}
}
