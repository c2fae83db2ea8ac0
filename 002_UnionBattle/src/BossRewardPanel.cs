/*
 * Builds popup dialogs for boss rewards. BossRewardPanelBase draws a dark full-screen backdrop and
 * a frame holding a title image, a description, one action button and a close button. SetData must
 * come before Start, because Start reads the stored strings and actions. Each subclass calls
 * base.Start first so that kuang exists, then adds one line of text. BossRewardPanel adds a red
 * mail notice. BossRewardPVPPanel adds a message about the player's military rank and opens a
 * JunXianChangePanel.
 */
using System;
using UnityEngine;

internal class BossRewardPanelBase : MyPanelBase
{
	private string title;
	private string descr;
	private string btnText;
	private Action btnAction;
	private Action endAction;
	protected Goblin kuang;

	public void SetData(string title, string descr, string btnText, Action btnAction, Action endAction)
	{
		this.title = title;
		this.descr = descr;
		this.btnText = btnText;
		this.endAction = endAction;
		this.btnAction = btnAction;
	}

	public override void Start()
	{
		base.Start();
		ComUICtrl.CreatBlackBgFullScreen(gameObject);
		kuang = Goblin.Create(transform, "Kuang", new Vector3(0, 0, -1), gbd_PopWin.bg_small);
		// title is used as a texture path for a sprite, not as text.
		Goblin.CreateSimple(kuang.transform, new Vector3(0, 33.21194f, -1), title);
		ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, 11.8815f, -1), "Descr", descr, Color.white,
		                    FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 1000);
		// btnAction goes to the main button as given, with no close step added here.
		ComUICtrl.CreateTexButton(kuang.gameObject, new Vector3(0, -16.01855f, -1), btnAction, btnText);
		// The close button runs endAction when it is set, then destroys the panel.
		ComUICtrl.CreateImageButton(kuang.gameObject, new Vector3(51.13687f, 29.34812f, -1), "CommonBtnUI/x_big", () =>
			{
				if (endAction != null)
				{
					endAction();
				}
				DestroySelf();
			});
	}
}

internal class BossRewardPanel : BossRewardPanelBase
{
	public override void Start()
	{
		base.Start();
		ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, -4.046616f, -1), "FaFang", MLString.JIANG_LI_YI_TONG_GUO_YOU_JIAN, Color.red,
		                    FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
	}
}

internal class BossRewardPVPPanel : BossRewardPanelBase
{
	/// <summary>
	/// Rank value compared with the player's current Military; set it before Start.
	/// </summary>
	public int MiliTary;

	public override void Start()
	{
		base.Start();
		string text = string.Empty;
		// Equal values show the keep text and STABLE. A stored value above the current Military
		// shows the Del text and DOWN, and one below it shows the Add text and UP.
		if (MiliTary == GameDataMng.UserInfo.Military)
		{
			text = MLString.PVP_JunXian_Keep;
			MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.STABLE;
		}
		else
		{
			// The entry for the current rank gives the name put into the message.
			JunXianInfo info = GameDataMng.GameInfo.MILITARYRANK[GameDataMng.UserInfo.Military];
			if (MiliTary > GameDataMng.UserInfo.Military)
			{
				text = string.Format(MLString.PVP_JunXian_Del, ComUICtrl.ColorMilitaryRank(GameDataMng.UserInfo.Military) + info.Name);
				MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.DOWN;
			}
			else
			{
				text = string.Format(MLString.PVP_JunXian_Add, ComUICtrl.ColorMilitaryRank(GameDataMng.UserInfo.Military) + info.Name);
				MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.UP;
			}
		}

		ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, -4.046616f, -1), "FaFang", text, Color.white,
		                    FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
	}
}
