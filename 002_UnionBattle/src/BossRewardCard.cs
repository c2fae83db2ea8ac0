/*
 * Builds a list row that shows one card. SetCardIDInfo stores the card and two flags. Start2 then
 * builds the row from that stored data: an optional background, the card picture at 1.2 scale and
 * a column of text lines. Start2 reads cardInfo without a null check, so SetCardIDInfo has to run
 * first, as BossRankPage.AddOneCardInfo does.
 */
using UnityEngine;

public class BossRewardCard : UIListItemContainer
{
	private OneCardInfo cardInfo;
	private bool isScrap;
	private bool needBg = true;

	public void SetCardIDInfo(OneCardInfo cardInfo, bool needBg = true, bool isScrap = false)
	{
		this.cardInfo = cardInfo;
		this.needBg = needBg;
		this.isScrap = isScrap;
	}

	public override void Start2()
	{
		base.Start2();
		if (needBg)
		{
			Goblin.Create(this.transform, "TiaoZhanBGWuJiang", new Vector3(0f, 0f, 1f), gbd_TiaoZhan.SouYeWuJiang);
		}
		CardCommon card = ComUICtrl.CreateComponent<CardCommon>(this.transform, new Vector3(-40, 0, 1));
		card.Init(cardInfo, true, false, false);
		card.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		// Text lines start at y = 19.5 and step down by 7.5: name at 19.5, attack at 12, defence
		// at 4.5, HP at -3 and skill at -10.5.
		float x = 5;
		float y = 19.5f;
		float z = -4;
		float lenY = -7.5f;
		// The camp colour tag tints the start of the line and [#ffffff] turns the card name white.
		// isScrap appends MLString.HunYu.
		ComUICtrl.CreatText(this.gameObject, new Vector3(x, y + lenY * 0, z), "Name", ZhenYing.getColorName(cardInfo.ZhengYing) + "[#ffffff]" + cardInfo.Name + (isScrap ? " " + MLString.HunYu : string.Empty),
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		ComUICtrl.CreatText(this.gameObject, new Vector3(x, y + lenY * 1, z), "attack", MLString.WUJIANG_INFO2 + cardInfo.Attack,
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		ComUICtrl.CreatText(this.gameObject, new Vector3(x, y + lenY * 2, z), "defence", MLString.WUJIANG_INFO3 + cardInfo.Defence,
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		ComUICtrl.CreatText(this.gameObject, new Vector3(x, y + lenY * 3, z), "HP", MLString.WUJIANG_INFO4 + cardInfo.HP,
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

		// The skill line is added only when the card has a first skill, so its slot stays empty
		// otherwise.
		if (cardInfo.SkillInfo1 != null)
		{
			ComUICtrl.CreatText(this.gameObject, new Vector3(x, y + lenY * 4, z), "skillName", MLString.WUJIANG_INFO5 + cardInfo.SkillInfo1.Name,
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		}
	}
}
