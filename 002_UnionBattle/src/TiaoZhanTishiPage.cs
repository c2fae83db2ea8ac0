/*
 * Draws a pre-battle boss prompt once in Start over a dimmed background. It shows the boss image
 * from Cards/, a number sprite, and a translucent black strip holding the boss's level and name,
 * its full HP and a fixed line.
 */
using UnityEngine;

/// <summary>
/// 讨伐战斗前的提示.
/// 弹出boss的提示。
/// </summary>
public class TiaoZhanTishiPage : PageBase
{
	private BossInfo bossInfo;
	private System.Action cacelCallback;
	
	/// <summary>
	/// Must be called before Start, which dereferences bossInfo for its image, level, name and
	/// hpFull.
	/// </summary>
	public void init (BossInfo bossInfo, System.Action cacelCallback)
	{
		this.bossInfo = bossInfo;
		this.cacelCallback = cacelCallback;
	}
	
	public override void Start ()
	{
		base.Start();
		SEManager.playSE("boss");
		ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.forward * 1f, 0.5f);
		//boss形象
		Goblin bossImage = Goblin.CreateSimple(this.transform, new Vector3(0f, 20.97692f, -5f), "Cards/" + bossInfo.image, null, GBE_Anchor.MiddleCenter);
		
		//讨伐战倒计时
		NumberSprite timeCountDown = ComUICtrl.CreateNumSprite(this.gameObject, new Vector3(15f, 15f, -10f), "TiaoZhan", 90, NumberSprite.Align.Center);
		timeCountDown.SetNumber("mjcxl");
		
		// The 640 by 120 rect is centred on its origin; moved to y -20, it spans y -80 to 40 and
		// holds the three text lines at y -10, -18 and -26, while alpha 0.5 lets the image show
		// through.
		Goblin bossInfoTextBG = Goblin.CreateSimple(this.transform, gbd_CommonBg.txt_bg1, new Rect(-320f, -60f, 640f, 120f), "BlackCover");
		bossInfoTextBG.transform.localPosition = new Vector3(0f, -20f, -10f);
		bossInfoTextBG.SetCellColor(new Color(0f, 0f, 0f, 0.5f));
		
		//等级
		ComUICtrl.CreatText(this.gameObject, new Vector3(-50f, -10f, -15f), "Name", MLString.DENG_JI + bossInfo.level + "        " + bossInfo.name, 
					Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
		//boss总血量
		ComUICtrl.CreatText(this.gameObject, new Vector3(-50f, -18f, -15f), "hp", MLString.TIAOZHAN_ZONGXUELIANG + bossInfo.hpFull, 
					Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
		ComUICtrl.CreatText(this.gameObject, new Vector3(-50f, -26f, -15f), "info", MLString.TIAOZHAN_JUEZHAN, 
					Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
	}
}
