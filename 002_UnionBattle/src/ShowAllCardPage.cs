/*
 * Builds a summary page of cards and huFu items in Start from the lists given to Init, which must
 * be called first with non-null lists. Cards go in a grid of five per row, each with stars and a
 * name. huFu heads follow the last card, each with stars, a count and a name. A return button runs
 * returnAct.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//显示全部卡牌页面
internal class ShowAllCardPage : PageBase
{
	List<OneCardInfo> cardList;
	List<HuFuInfo> huFuList;
	Action returnAct;
	Action tenRecruitAct;
	
	Goblin huFu;
	
	public ShowAllCardPage ()
	{
		
	}
	
	public void Init(List<OneCardInfo> cardList, List<HuFuInfo> huFuList, Action tenRecruitAct, Action returnAct)
	{
		this.cardList = cardList;
		this.tenRecruitAct = tenRecruitAct;
		this.returnAct = returnAct;
		this.huFuList = huFuList;
	}
	
	public override void Start ()
	{
		base.Start();

		// Cards sit 28 apart and rows 36 apart, starting at y 39; the sixth card (m 5) lands at
		// (-56, 3).
		int x = -56, y = 75;
		for(int m = 0; m < cardList.Count; m ++)
		{
			if(m % 5 == 0)
			{
				x = -56;
				y -= 36;
			}
			
			CardCommon card = ComUICtrl.CreateComponent<CardCommon>(this.transform, new Vector3(x, y , -1)); 
			card.Init(cardList[m]);
			card.transform.localScale = new Vector3(0.77f, 0.77f, 1f);
			
			// One star per Grade point, 3 units apart.
			for(int i = 0; i < cardList[m].Grade; i++)
			{
				Goblin.CreateSimple(card.transform, new Vector3(-12 + i * 3, -10, -1f), "comm/star_Main");
			}
			SpriteText name = ComUICtrl.CreatText(card.gameObject, new Vector3(0, -17, -1), "Name", cardList[m].Name, Color.white, FontSize.SML);
			if(GameConfig.Language == LanguageType.EN)
				name.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			
			x += 28;
		}
		
		if(huFuList.Count != 0)
		{
			Vector3 posi = new Vector3(-55.353f, -27.666f, -5);
			// The huFu row continues after the last card: with 7 cards the remainder is 2, so it
			// starts at (0, y); a full last row starts a new row, and remainders 3 and 4 keep the
			// fixed default position.
			if(cardList.Count % 5 == 0) posi = new Vector3(-56, y - 36, -5);
			if(cardList.Count % 5 == 1) posi = new Vector3(-28, y, -5);
			if(cardList.Count % 5 == 2) posi = new Vector3(0, y, -5);

			for(int i = 0; i < huFuList.Count; i++)
			{
				huFu = Goblin.Create(transform, huFuList[i].cardInfo.Name, posi + new Vector3(28 * i, 0, 0), gbd_TiaoZhan.wujiang_Head);
				huFu.SetCellTexture("Card/Head/" + huFuList[i].cardInfo.Image);
				huFu.transform.localScale = new Vector3(0.6f, 0.6f, 1f);

				NumberSprite num = ComUICtrl.CreateNumSprite(huFu.gameObject, new Vector3(4.6285f, -12.9315f, -5f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
				num.SetNumber("x" + huFuList[i].num);
				num.transform.localScale = new Vector3(0.6f, 0.6f, 1f); 
				
				for(int t = 0; t < huFuList[i].cardInfo.Grade; t ++)
				{
					Goblin star = Goblin.CreateSimple(huFu.transform, new Vector3(-15.648f + t * 4, -13.648f, -5f), "comm/star_Main");
					star.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
				}
			
				// Both branches create the same name text; only its scale differs.
				if(GameConfig.Language == LanguageType.EN)
				{
					SpriteText name = ComUICtrl.CreatText(huFu.gameObject, new Vector3(0, -24.8183f, -5), "Name", huFuList[i].cardInfo.Name, Color.white, FontSize.SML);
					name.transform.localScale = new Vector3(1f, 1f, 1);
				}
				else
				{
					SpriteText name = ComUICtrl.CreatText(huFu.gameObject, new Vector3(0, -24.8183f, -5), "Name", huFuList[i].cardInfo.Name, Color.white, FontSize.SML);
					name.transform.localScale = new Vector3(1.3f, 1.3f, 1);
				}
			}
		}

		ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -58, -1), returnAct, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}
}
