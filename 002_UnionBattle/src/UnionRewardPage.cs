/*
 * Builds the union daily reward page. Start creates the fixed art and the claim button, then
 * CreateUIs fills a rebuildable _root with reward previews for the current and next union level.
 * Alternatively, it shows the level 1 reward with a join button. The claim button requests the
 * reward; CallBack either handles a kick error by clearing union data and rebuilding, or opens a
 * reward chest. UnionRewardFlag is read as claimable when nonzero, and _unionLevel records the
 * level the previews were built for.
 */
using System;
using UnityEngine;
using LitJson;

internal class UnionRewardPage : PageBase
{
	private TexButton _getBtn;
	private GameObject _root;
	private int _unionLevel;

	/// <summary>
	/// Returns -1 when the player is below the union level threshold or no reward config is loaded.
	/// Returns 1 when the player has no union or the reward flag is nonzero. Otherwise returns 0.
	/// </summary>
	public static int CheckClickNum()
	{
		if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold ||
			GameDataMng.GameInfo.UnionRewardConfig == null)
		{
			return -1;
		}

		if (GameDataMng.UserInfo.Union.ID == 0 ||
			GameDataMng.UserInfo.UnionRewardFlag != 0)
		{
			return 1;
		}
		
		return 0;
	}

	public override void Start()
	{
		base.Start();
		
		ComUICtrl.CreatText(gameObject, new Vector3(-61.5f, 31f, -1f), "Descr", MLString.UnionDailyReward_Tip, 
		                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		
		_getBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-30.5f, 13.5f, -1f), GetBtnCallback,
		                                    MLString.LING_QU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,  
		                                    FontSize.None, 30, true, 1f, -1.5f);
		
		Goblin man = Goblin.CreateSimple(transform, new Vector3(34f,37f,-1f),"Cards/newzhangfei");
		if (GameConfig.IsHdVer)
		{
			man.transform.localScale = new Vector3(0.62f,0.62f,1f);
		}
		else
		{
			man.transform.localScale = new Vector3(1.24f,1.24f,1f);
		}
		
		Goblin.CreateSimple(transform, new Vector3(-32.5f,52f,-1f),"JiangLi/txt_gonghui");
		
		var tb = Goblin.CreateSimple(transform, gbd_comm.TextBackLeft, new Rect(0,0,350f,130f), "BlackBack", GBE_Anchor.MiddleLeft);
		tb.transform.localPosition = new Vector3(-67f,52.5f,0f);
		
		var fullScreen = ComUICtrl.CreateWallBg(gameObject, new Vector3(0,-32f,0), false, 330f);
		fullScreen.transform.localScale = new Vector3(1f, 1.05f, 1f);
		
		CreateUIs();
	}
	
	private void CreateUIs()
	{
		// Cached so CallBack can tell whether the level changed since the previews were built.
		_unionLevel = GameDataMng.UserInfo.Union.Level;

		// Everything level dependent lives under _root, so destroying it before recreating avoids
		// stacking duplicate previews on each rebuild.
		if (_root != null)
		{
			Destroy(_root);
		}

		_root = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -1f), "Root");

		if (GameDataMng.UserInfo.UnionRewardFlag == 0)
		{
			_getBtn.SetGray();
		}

		// The claim button is hidden for players without a union, for example after the kick
		// handling in CallBack sets ID to 0.
		_getBtn.gameObject.SetActive(GameDataMng.UserInfo.Union.ID != 0); 

		bagReward brd;
		// With a reward at the current level, shows it plus the next level's reward if one exists.
		// Otherwise the current reward is moved to the centred spot. brd is reused for the next
		// level lookup.
		if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(_unionLevel, out brd) && brd != null)
		{
			var cur = Goblin.CreateSimple(_root.transform, gbd_comm.TextBackCenter, new Rect(0,0,590f,26f), "FadeBg");
			cur.SetCellColor(new Color(0.5882353f,0.03137255f,0.03137255f));
			cur.transform.localPosition = new Vector3(0,-4.3f,-1f);
			ComUICtrl.CreatText(cur.gameObject, new Vector3(0,0,-1f), "LevelTip", String.Format(MLString.UnionDailyReward_CurLevel, GameDataMng.UserInfo.Union.Level), 
				             Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			
			var img = brd.GetFullImg(_root, new Vector3 (-40f,-18.7f,-1f), 40f, 2);

			if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(_unionLevel + 1, out brd) && brd != null)
			{
				var next = Goblin.CreateSimple(_root.transform, gbd_comm.TextBackCenter, new Rect(0,0,590f,26f), "FadeBg");
				next.SetCellColor(new Color(0.5882353f,0.03137255f,0.03137255f));
				next.transform.localPosition = new Vector3(0,-35.5f,-1f);
				// Arrow offset from the banner centre; the English text is wider, so the arrows
				// sit further out.
				float len = 24.5f;
				if (GameConfig.Language == LanguageType.EN){
					len = 40.4841f;
				}
				Goblin.CreateSimple(next.transform, new Vector3(-len, -0.4556313f, -1f), "JiangLi/jiantou");
				Goblin.CreateSimple(next.transform, new Vector3(len, -0.4556313f, -1f), "JiangLi/jiantou");
				ComUICtrl.CreatText(next.gameObject, new Vector3(0,0,-1f), "IntoTip", MLString.UnionDailyReward_NextReward, 
				                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
				
				brd.GetFullImg(_root, new Vector3 (-40f,-50.5f,-1f), 40f, 2);
			}
			else
			{
				img.transform.localPosition = new Vector3 (0f,-6f,-1f);
			}
		}
		else if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(1, out brd) && brd != null)
		{
			brd.GetFullImg(_root, new Vector3 (-40f,-23f,-1f), 40f, 2);
			ComUICtrl.CreateTexButton(_root, new Vector3(0f, -55f, -1f), MainMenuMeths.Inst.gotoUnion,
			                          MLString.UnionDailyReward_Apply, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,  
			                          FontSize.None, 30, true, 1f, -1.5f);
		}
	}

	private void GetBtnCallback()
	{
		// A flag of 0 means the reward was already claimed, so no request is sent.
		if (GameDataMng.UserInfo.UnionRewardFlag == 0)
		{
			ComUICtrl.CreatePopTip(MLString.UnionDailyReward_HaveGot);
		} 
		else 
		{
			WebRequestHelper.GetUnionReward(CallBack);
		}
	}

	private void CallBack(JsonData msg)
	{
		if (msg.ContainsKey("Error"))
		{
			int flag;
			// A non-numeric error leaves flag at 0, and only error 1 is acted on; every error
			// returns without showing a reward.
			int.TryParse((string)msg["Error"], out flag);
			if (flag == 1)
			{
				ComUICtrl.CreatePopTip(MLString.UnionDailyReward_BeKicked);
				// Clearing union data makes CreateUIs hide the claim button and show the join
				// preview.
				GameDataMng.UserInfo.Union.ID = 0;
				GameDataMng.UserInfo.Union.Level = 0;
				CreateUIs();
			}
			return;
		}
		
		// Read fresh, so it can differ from _unionLevel if union data changed since the last
		// CreateUIs.
		int unionLevel = GameDataMng.UserInfo.Union.Level;
		
		bagReward brd;
		if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(unionLevel, out brd))
		{
			var baoxiang = ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0f, 0f, -37f));
			// Runs when the chest closes. A changed level rebuilds the previews; otherwise it only
			// greys the claim button.
			baoxiang.SetData(brd, () => {
				if (_unionLevel != unionLevel)
				{
					CreateUIs();
				}
				else
				{
					_getBtn.SetGray();
				}
			});
		}
	}
}
