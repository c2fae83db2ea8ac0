/*
 * Shows the current union boss image and caption, then builds a bottom row with a change button, a
 * battle button, a selection toggle and a cost label. The change button compares the player's
 * Hunshi1 or Hunshi2 with the cost for the current refresh count. When the player has enough, it
 * sends UnionBossCall, and the reply makes UnionBossPage rebuild this panel. Update rewrites the
 * battle button text with the session countdown every frame. When the countdown reaches zero, or
 * when the caller presses battle, it fetches attack info and switches the page to the Battle
 * panel. The BeforeTimeWar and infoRequested flags are shared with Update.
 */
using UnityEngine;
using System;

/// <summary>
///  联盟首领 召唤界面
/// </summary>
public class UnionBossCallPanel : PageBase
{
	#region 属性
	private Goblin bossImg; 
	private GameObject stageObj;
	private bool lastState;
	/// <summary>
	/// The session object is read once when the panel is constructed, and every cost, countdown and
	/// caller check below goes through this reference.
	/// </summary>
	private UnionBossSessionInfo unionbossinfo = GameDataMng.UserInfo.UnionBossSessionInfo;
	private readonly string  timeColor = ComUICtrl.ColorTransform(254, 233, 00);
	private TexButton BossBattleBtn;
	private StateButton hunshiselectBtn;
	private SpriteText UseSelectHunShi;
	private SpriteText nextTime;
	private SpriteText prepareTime;
	private float time_countdown=60;
	bool BeforeTimeWar = false;
	bool infoRequested = false;
	#endregion

	public override void Start()
	{
		base.Start();
		CreateUIs(gameObject);
		CreateBtnUI();
	}

	#region	创建界面UI
	/// <summary>
	/// 创建第一层UI
	/// </summary>
	/// <param name="parent"></param>
	private void CreateUIs(GameObject parent)
	{
		// The image is scaled to 1.68, and for Korean it is then halved to 0.84.
		bossImg = Goblin.CreateSimple(parent.transform, new Vector3(0, 38, -1.0f), "Cards/" + unionbossinfo.BossInfo.Image);
		bossImg.transform.localScale = new Vector3(1.68f, 1.68f, 1);
		string bossType = unionbossinfo.BossType;
		if (GameConfig.Language==LanguageType.KR)
		{
			bossImg.transform.localScale = bossImg.transform.localScale/2;
		}
		// The caption's format placeholders take, in order, the boss grade, the boss name and the
		// boss type.
		ComUICtrl.CreatText(parent, new Vector3(0, -25.5f, -2), "Tip", string.Format(MLString.UnionBossCallName, unionbossinfo.BossInfo.Grade, unionbossinfo.BossInfo.Name, bossType), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 70f);
	}

	private void ChangeStage()
	{
	}

	private void CallBossChange()
	{
		// A reply whose error is "1" returns without switching. Any other reply, including other
		// error values, rebuilds this panel through the ZhaoHuan case.
		WebRequestHelper.UnionBossCall(msg =>
		{
		 	if (msg.ContainsKey("error"))
		 	{
				string error=(string)msg["error"];
				 if (error.Equals("1"))
				{  //魂石不足
					ComUICtrl.CreatePopTip(string.Empty);
					return;
				}
		 	}

		    UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.ZhaoHuan);
		}, unionbossinfo.CallType, 2);
	}


	/// <summary>
	/// 创建底部UI：更换按钮  挑战按钮
	/// </summary>
	private void CreateBtnUI()
	{
		// The previous button row is destroyed first, so calling this again replaces the buttons
		// instead of stacking them.
		if (stageObj)
		{
			GameObject.Destroy(stageObj);
		}
		stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1));

		//召唤或者刷新
		int nextnum1=0;
		int nextnum2=0;
		// Both tables are keyed by the refresh count as a string, so RefreshNum 3 looks up "3". A
		// missing key leaves the cost at 0.
		GameDataMng.GameInfo.UnionBossGameInfo.RefreshCost1.TryGetValue(unionbossinfo.RefreshNum.ToString(),out nextnum1);
		GameDataMng.GameInfo.UnionBossGameInfo.RefreshCost2.TryGetValue(unionbossinfo.RefreshNum.ToString(),out nextnum2);
		ComUICtrl.CreateTexButton(stageObj, new Vector3(-28, -56f, -1), () => {
		     // CallType 1 is checked against Hunshi1 and CallType 2 against Hunshi2. Any other
		     // CallType skips both checks and goes straight to the server call.
		     if (unionbossinfo.CallType==1 && unionbossinfo.Hunshi1 <nextnum1)
		     {
		     	  ComUICtrl.CreatePopTip(MLString.LackHunShi);
		     	return;
		     }else if (unionbossinfo.CallType==2 && unionbossinfo.Hunshi2<nextnum2)
		     {
		     	 ComUICtrl.CreatePopTip(MLString.LackSeniorHunShi);
		     	return;
		     }
		    CallBossChange();
		}, MLString.UnionBossChange, "CommonBtnUI/button_H",
		SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
		 FontSize.None, 30, true, 1.0f, -1.5f);
		// Only the user who made the call sets BeforeTimeWar, which Update consumes on the next
		// frame. Everyone else gets the NextCallTip dialog.
		BossBattleBtn= ComUICtrl.CreateTexButton(stageObj, new Vector3(28, -56f, -1), () => {
			if (GameDataMng.UserInfo.ID==unionbossinfo.CallUserID)
			{
              BeforeTimeWar=true;
			}else ComUICtrl.CreateDialogTip(gameObject, MLString.NextCallTip, null, null, string.Empty);
		}, string.Empty, "CommonBtnUI/button_H",
		SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
		  FontSize.None, 30, true, 1.0f, -1.5f);

		// This group is parented to the page object, not to stageObj, so the cleanup at the top of
		// this method does not remove it.
		GameObject item2 = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1),"hunshiselect");
		// The click handler only ever sets the selected state, so clicking the toggle never
		// deselects it.
		hunshiselectBtn = ComUICtrl.CreateStateButton(item2, new Vector3(-41, -40f, -1),
			"CommonBtnUI/select_big", () => { ItemBtnSelected = true; },
			string.Empty, FontSize.None,
			100);
		hunshiselectBtn.transform.localScale=new Vector3(0.75f, 0.75f, 1);

		UseSelectHunShi = ComUICtrl.CreatText(item2, new Vector3(-19, -40f, -1), 
			"UseCommHunShi", string.Empty, Color.white,FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
				if (GameConfig.Language==LanguageType.EN)
		{
			UseSelectHunShi.transform.localPosition=new Vector3(3, -40f, -1);
		}

		// CallType 1 shows the nextnum1 cost. Every other CallType shows nextnum2 with a shifted
		// label, and English moves it to x = 3 in both cases.
		if (unionbossinfo.CallType==1)
		{
			if (GameDataMng.GameInfo.UnionBossGameInfo.RefreshCost1!=null)
			{
				UseSelectHunShi.Text=string.Format(MLString.XiaoHaoHunShi,nextnum1);
			}
		}else if (GameDataMng.GameInfo.UnionBossGameInfo.RefreshCost2!=null)
		{
		   UseSelectHunShi.Text=string.Format(MLString.XiaoHaoGaoJiHunShi,nextnum2);
		   UseSelectHunShi.transform.localPosition=new Vector3(-14, -40f, -1);
		   if (GameConfig.Language==LanguageType.EN)
		   {
		   		UseSelectHunShi.transform.localPosition=new Vector3(3, -40f, -1);
		   }
		}
		ItemBtnSelected=true;
	}
	/// <summary>
	/// Write-only. true maps to button state 2 and false to state 1, and hunshiselectBtn must
	/// already exist.
	/// </summary>
	private bool ItemBtnSelected
	{
		set
		{
			if (value)
			{
				hunshiselectBtn.SetButtonState(2);
			}
			else
			{
				hunshiselectBtn.SetButtonState(1);
			}
		}
	}
	#endregion
	protected override void Update()
	{
		base.Update();
		// Because the text is reformatted every frame, the button always shows the live countdown
		// value.
		BossBattleBtn.Text=string.Format(MLString.UnionBossBattle,unionbossinfo.Countdown);
		// A zero countdown sends the attack-info request once; its reply switches the panel.
		if (unionbossinfo.Countdown==0)
		{
			// infoRequested makes sure a countdown that stays at zero over many frames sends only
			// one attack-info request.
			if (infoRequested) return;
			infoRequested = true;
			WebRequestHelper.UnionBossGetAttackInfo(msg =>
		      {
		        UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Battle, msg);
		      }, GameDataMng.UserInfo.Union.ID);
          
		}else if (BeforeTimeWar)
		{
			// This chains two requests: BeforeTimeWar first, then attack info from inside its
			// reply. The flag is cleared right after sending, so each click sends one chain even
			// though the replies arrive later.
			WebRequestHelper.UnionBossBeforeTimeWar(msg1 =>
				{
					WebRequestHelper.UnionBossGetAttackInfo(msg2 =>
						{
							UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Battle, msg2);
						}, GameDataMng.UserInfo.Union.ID);  
				});
              BeforeTimeWar=false;
		}
	}

}
