/*
 * Runs the main menu page: on start it adds the fixed menu panel, a horizontal snapping list of
 * the player's in-use cards with dimmed previews of the neighbouring cards, and a background
 * particle effect with a wind child, then asks the server for a boss reward. Every frame the wind
 * child is turned to a side chosen by the sign of the scroll delta and held there for one second.
 * While the list is idle it also auto-scrolls one card every four seconds, bouncing between the
 * ends. SnapDelegate refreshes the previews, restarts that timer and sets the bounce direction.
 * Reward replies chain: closing the daily report requests the season list, and that reply may open
 * the season dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class cMainPageList : PageBase
{
	/// <summary>
	/// Seconds between automatic scroll steps while the list is idle.
	/// </summary>
	const float deltaTime = 4f;
	/// <summary>
	/// Seconds the wind effect stays on after a scroll triggers it.
	/// </summary>
	const float WIND_DELAY_TIME = 1f;
	List<MainCardItem> GB_CardList = new List<MainCardItem>();
	UIScrollList scrollList;
	Goblin leftImg, rightImg;
	/// <summary>
	/// Auto-scroll step, +1 or -1; flipped at the list ends and reset from the direction of the
	/// last snap.
	/// </summary>
	int oriten = 1;
	int lastSnapIndex, curSnapIndex;
	float leftTime = deltaTime;
	float windDeltaTime = WIND_DELAY_TIME;
	GameObject m_bgParticle;
	GameObject m_bgWindForce;
	float oldScrollDelta;
	int windDirection;

	/// <summary>
	/// Static, so once the first instance sets it, it stays set for every later instance of this
	/// page.
	/// </summary>
	static bool s_preloadEffects = false;

	public override string BG_Name {
		get{return "CommonBg/LoadingUIBG";}
	}
	public override bool BG_Black {
		get{return false;}
	}
	public override void Start()
	{
		base.Start();
	
		MainMenuMeths.InitEditGroup();
		MainMenuMeths.Inst.CreateTempDisableInputBtn(0.8f);

		CreateFixedUI();
		CreateDuiWu();
		CreateFirefly();

        // Only one request goes out here; the season award is requested directly only when the
        // daily award value is already nonzero.
        if (GameDataMng.UserInfo.BossDayAward == 0) {
            WebRequestHelper.HuoDeBossDayAward(GetDailyReward);
        } else if (GameDataMng.UserInfo.BossSeasonAward == 0) {
            WebRequestHelper.GetBossSeasonAward(GetSeasonReward);
        }

        mainMenuPreloadEffects();
	}
	
	protected override void Update()
    {
	    base.Update();

		updateMainParticles();
		
		// Auto-scroll pauses while the list has fewer than two items or is being dragged, moved or
		// already auto-scrolling, and the timer does not count down meanwhile.
		if (scrollList == null || scrollList.Count <= 1 || scrollList.IsScrolling || scrollList.ListMoved || scrollList.AutoScrolling)
			return;
		// leftTime is not reset here; SnapDelegate resets it when the scroll lands, so a new step
		// only follows a snap.
		leftTime -= Time.deltaTime;
		if (leftTime <= 0)
		{
			int index = scrollList.SnappedItem.Index;
			// Bounce at the ends: with 3 items, index 2 and oriten +1, oriten becomes -1 and the
			// list scrolls to index 1 over 2 seconds.
			if ((oriten > 0 && index == scrollList.Count-1) || (oriten < 0 && index == 0))
				oriten *= -1;
			scrollList.ScrollToItem(index + oriten, 2f);
		}
    }
    /// <summary>
    /// A nonzero Type opens the PVP report panel; otherwise a dialog opens only when RewardID is
    /// nonzero. The panel's second action and the dialog's close action both request the season
    /// list, so a Type 0 reply with RewardID 0 ends the chain without the season check.
    /// </summary>
    private void GetDailyReward(JsonData msg)
    {
        DailyRankConfig info = GameDataMng.JsonToObject<DailyRankConfig>(msg);
        if (info.Type != 0) {
            BossRewardPVPPanel p = MyPanelBase.CreatePanel<BossRewardPVPPanel>(transform, new Vector3(0, 0, -340));
            p.SetData("BtnTexture/zi_meirizhanbao", string.Format(MLString.ZUO_RI_PAI_MING_CHA_KAN, info.Rank), MLString.CHA_KAN_PAI_MING, DailyRankAction_PVP,
            () => {
                WebRequestHelper.GetBossSeasonList(GetSeasonReward);
            });
            p.MiliTary = info.Military;
            return;
        }
        if (info.RewardID == 0) {
            return;
        }        
        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZUO_RI_PAI_MING_CHA_KAN, info.Rank), MLString.CHA_KAN_PAI_MING
            , DailyRankAction, MLString.GUAN_BI, () =>
        {
            WebRequestHelper.GetBossSeasonList(GetSeasonReward);
        }, -501, false, MLString.MeiRiZhanBao, false);
    }

    /// <summary>
    /// Show arrives as a string and is parsed, so a non-numeric value throws; the dialog opens only
    /// when Show is 1 and DailyRank is nonzero.
    /// </summary>
    void GetSeasonReward(JsonData msg) {
        int show = int.Parse((string)(msg["Show"]));
        if (show != 1 || GameDataMng.UserInfo.DailyRank == 0) {
            return;
        }
        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.SAI_JI_PAI_MING_CHA_KAN, GameDataMng.UserInfo.DailyRank)
            , MLString.ZUI_ZHONG_PAI_MING, SeasonRankAction, MLString.GUAN_BI, null, -501, false, MLString.ZuiZhongZhanBao, false);
    }

    /// <summary>
    /// Fetches the daily ranking, then opens DailyRankPanel at the root and hands it
    /// SetBtnMainZhuYe as its callback.
    /// </summary>
    void DailyRankAction() {
        DailyRank((JsonData msg) =>
        {
            DailyRankInfo info = GameDataMng.JsonToObject<DailyRankInfo>(msg);
            DailyRankPanel p = PagesRoot.CreatePageAtRoot<DailyRankPanel>();
            p.Init(info, MainMenuMeths.Inst.SetBtnMainZhuYe);
        });
    }

    void DailyRankAction_PVP() {
        DailyRankPVP((JsonData msg) =>
        {
            DailyRankInfo info = GameDataMng.JsonToObject<DailyRankInfo>(msg);
            DailyRankPVPPanel p = PagesRoot.CreatePageAtRoot<DailyRankPVPPanel>();
            // The PVP panel takes a callback that returns a value, so SetBtnMainZhuYe is wrapped
            // in a lambda that returns null.
            p.Init(info, x => { MainMenuMeths.Inst.SetBtnMainZhuYe(); return null; });
        });
    }

    static void DailyRank(Action<JsonData> callback) {                
        WebRequestHelper.DailyPaiMing(callback);
    }

    static void DailyRankPVP(Action<JsonData> callback) {
        WebRequestHelper.DailyRank_PVP(callback);
    }

    void SeasonRankAction() {
        BossRankPage page = PagesRoot.CreatePageAtRoot<BossRankPage>();
        page.Init(MainMenuMeths.Inst.SetBtnMainZhuYe);
        page.RankType = 1;
    }

	void CreateFixedUI()
	{
		var page = MyPanelBase.CreatePanel<MainPageMeths>(transform, new Vector3(0, 1.788284f, -5));		
	}

	GameObject CreateGameObj(string name)
	{
		var obj = new GameObject(name){transform ={parent =transform}};
		return obj;
	}

	/// <summary>
	/// Runs each time the list settles on an item: it shows the neighbours' images dimmed to
	/// 120/255 grey, or clears them at the ends, and restarts the timer. Auto-scroll then keeps
	/// moving the way the last move went: toward lower indexes if the index dropped, otherwise
	/// upward.
	/// </summary>
	void SnapDelegate(IUIListObject obj)
    {
        MainCardItem item = (MainCardItem)obj;		
		lastSnapIndex = curSnapIndex;
		curSnapIndex = item.Index;
		
		float c = 120f / 255f;
		if (item.preCardInfo != null)
		{			
			leftImg.SetCellColor(new Color(c, c, c, 1), 0, 0);	// 不透明 --> 透明效果
			leftImg.SetCellTexture("Cards/"+item.preCardInfo.Image, 0, 0, 0.5f);	
		}
		else
			leftImg.SetCellColor(Color.clear, 0, 0);

		if(item.nextCardInfo != null)
		{
			rightImg.SetCellColor(new Color(c, c, c, 1), 0, 0);	// 不透明 --> 透明效果
			rightImg.SetCellTexture("Cards/"+item.nextCardInfo.Image, 0, 0, 0.5f);
		}
		else
			rightImg.SetCellColor(Color.clear, 0, 0);
		
		leftTime = deltaTime;
		oriten = lastSnapIndex > curSnapIndex ? -1 : 1;
    }
	
	void CreateDuiWu()
	{
		scrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(-34.85904f, 4.743057f), "ScrollList",
			new Vector2(210, 100), false, UIScrollList.ORIENTATION.HORIZONTAL, 80);
		scrollList.snap = true;
		scrollList.AddItemSnappedDelegate(SnapDelegate);

		float height = 117.1251f;
		// Both previews start with the first in-use card, so usedCards must hold at least one card
		// when this runs.
		leftImg = Goblin.CreateSimple(scrollList.transform, new Vector3(-26.19693f, height, -4), "Cards/" + GameDataMng.UserInfo.usedCards[0].Image);
		leftImg.transform.localScale = new Vector3(0.91866f, 0.91866f, 1);
		
		rightImg = Goblin.CreateSimple(scrollList.transform, new Vector3(36.87061f, height, -4), "Cards/" + GameDataMng.UserInfo.usedCards[0].Image);
		rightImg.transform.localScale = new Vector3(0.91866f, 0.91866f, 1);
		
		{
            // Items are added only when Guide has both keys 0 and 1000; otherwise the list stays
            // empty and Update never auto-scrolls.
            bool isHaveLand = GameDataMng.UserInfo.Guide.ContainsKey(0) && GameDataMng.UserInfo.Guide.ContainsKey(1000);
            if (isHaveLand)
            {
                // Each item links to the cards before and after it for the side previews; the
                // first item has no previous card and the last has no next one.
                for (int i = 0, cnt = GameDataMng.UserInfo.usedCards.Count; i < cnt; ++i)
                {
                    MainCardItem item = ComUICtrl.CreateComponent<MainCardItem>(null, Vector3.zero);
                    if (i > 0)
                        item.preCardInfo = GameDataMng.UserInfo.usedCards[i - 1];
                    item.cardInfo = GameDataMng.UserInfo.usedCards[i];
                    if (i < cnt - 1)
                        item.nextCardInfo = GameDataMng.UserInfo.usedCards[i + 1];
                    scrollList.AddItem(item);
                }
            }
		}

		scrollList.ScrollToItem(0, 0f);
	}
	
	/// <summary>
	/// An empty slot (null cardInfo) gets an add icon when cnt is below CurUsingCardCnt and a lock
	/// icon otherwise: with 3 usable slots, cnt 2 shows add and cnt 3 shows lock.
	/// </summary>
	CardBig CreateOneCard_2(int cnt, OneCardInfo cardInfo)
	{
		var item = ComUICtrl.CreateComponent<CardBig>(transform, new Vector3(0, 45.13356f, -1));

		item.Init(cardInfo, true, true, false);
		if (cardInfo == null)
			Goblin.CreateSimple(item.transform, new Vector3(0, 0, -1), cnt < GameDataMng.UserInfo.CurUsingCardCnt ? "MainPageInfo/icon_Add" : "MainPageInfo/icon_Lock");		
		return item;
	}
	
	/// <summary>
	/// Same empty-slot rule on a mid-sized card frame; a filled card with a Grade above 0 also gets
	/// a row of stars.
	/// </summary>
	Goblin CreateOneCard(int cnt, OneCardInfo cardInfo)
	{
		Goblin card;
		if (cardInfo != null){
			card = Goblin.CreateSimple(transform, Vector3.zero, "CardMid/" + cardInfo.Image);

            if (cardInfo.Grade > 0)
            {
                CreateStarsAndGrade(card.transform, cardInfo);
            }
		}
        else
        {
            card = Goblin.CreateSimple(transform, Vector3.zero, "CardMid/no_card");
            Goblin.CreateSimple(card.transform, new Vector3(0, -9.594343f, -1), cnt < GameDataMng.UserInfo.CurUsingCardCnt ? "MainPageInfo/icon_Add" : "MainPageInfo/icon_Lock");
        }
		return card;
	}

	/// <summary>
	/// Scale falls off exponentially with distance: x 0 gives 0.976, and x 140 gives about 0.359
	/// (e^-1 times 0.976).
	/// </summary>
	private Vector3 CalculateScale(float x)
	{
		var scale = Mathf.Exp(Mathf.Abs(x) / -140);
		return new Vector3(scale, scale, scale)*0.9758579f;
	}

	/// <summary>
	/// One star per grade step, 2.5 apart starting at x -8.19: grade 3 puts stars at about -8.19,
	/// -5.69 and -3.19.
	/// </summary>
	void CreateStarsAndGrade(Transform parent, OneCardInfo cardInfo)
    {
        float starStartPosX = -8.191761f;
        float dx = 2.5f;
        for (int i = 0; i < cardInfo.Grade; ++i)
        {
			var star = Goblin.CreateSimple(parent, new Vector3(starStartPosX + i * dx, -8.496669f, -1), "comm/star_Main");
            star.transform.localScale = new Vector3(0.6666667f, 0.6666667f, 1);
        }
    }

	/// <summary>
	/// The wind child is found by name inside the particle prefab and hidden at once through
	/// WindForce(0); if the prefab or the child is missing, the later wind calls return without
	/// effect.
	/// </summary>
	void CreateFirefly()
	{
		m_bgParticle = Instantiate(Resources.Load("Particles/bg_ui_par")) as GameObject;
		if (m_bgParticle != null)
		{
			m_bgParticle.transform.parent = gameObject.transform;

			var winWindForce = m_bgParticle.transform.FindChild("windforce");
			if (winWindForce != null)
			{
				m_bgWindForce = winWindForce.gameObject;
			}
		}

		if (m_bgWindForce != null)
		{
			WindForce(0);
		}
	}

	/// <summary>
	/// When the wind child exists, the direction is stored for updateMainParticles. A value of 0
	/// hides the child; a negative value turns it to -90 degrees around Y and a positive one to 90,
	/// then shows it.
	/// </summary>
	public void WindForce(int direction)
	{
		if (m_bgWindForce == null) {
			return;
		}

		windDirection = direction;

		float rotationY = 0; 
		if (direction == 0) {
			m_bgWindForce.SetActive(false);
			return;
		} else if (direction < 0 ) {
			rotationY = -90;
		} else if (direction > 0) {
			rotationY = 90;
		}

		m_bgWindForce.transform.rotation = Quaternion.Euler(m_bgWindForce.transform.rotation.x, rotationY, m_bgWindForce.transform.rotation.z);
		m_bgWindForce.SetActive(true);
	}

	/// <summary>
	/// While the wind is idle, a positive ScrollDelta triggers direction -1 and a negative one
	/// direction 1. Once on, it is switched off after WIND_DELAY_TIME and the timer is reset, so
	/// the next frame's delta can trigger it again.
	/// </summary>
	void updateMainParticles()
	{
		if (scrollList != null) {
			if (windDirection != 0) {
				windDeltaTime -= Time.deltaTime;
				if (windDeltaTime <= 0) {
					windDeltaTime = WIND_DELAY_TIME;
					WindForce(0);
				}
			} else {
				if (scrollList.ScrollDelta > 0.0f) {
					WindForce(-1);
				} else if (scrollList.ScrollDelta < 0.0f) {
					WindForce(1);
				}
			}
		}
	}

	/// <summary>
	/// Only sets the static flag, the first time any instance starts.
	/// </summary>
	void mainMenuPreloadEffects()
	{
		if (!s_preloadEffects)
		{
			s_preloadEffects = true;
		}
	}

	/// <summary>
	/// Places the gain-card effect at a fixed world position, not one relative to this page.
	/// </summary>
	void preloadGainCardFlash()
	{
		var effectPrefab = Instantiate(Resources.Load("Particles/bgGainCard1")) as GameObject;
		if (effectPrefab != null)
		{
			effectPrefab.transform.parent = gameObject.transform;
			effectPrefab.transform.position = new Vector3(-1.207473f, 42.20898f, 280);
			effectPrefab.SetActive(true);
		}
	}

	/// <summary>
	/// Kept as a field so that updateTrailFade can reach the trail while its fade tween runs.
	/// </summary>
	GameObject trailObj = null;

	void preloadLevelUpEffect()
	{
		var effectPrefab = Instantiate(Resources.Load("Particles/lv_up")) as GameObject;
		if (effectPrefab != null)
		{
			effectPrefab.transform.parent = gameObject.transform;
			effectPrefab.transform.localPosition = new Vector3(0, 0, 15);

			trailObj = Instantiate(Resources.Load("fbx/lvupTrail")) as GameObject;
			if (trailObj != null)
			{
				trailObj.transform.parent = gameObject.transform;
				trailObj.transform.localPosition = new Vector3(0, 25, -82.06313f);
				trailObj.transform.localRotation = new Quaternion(0, 0, 0, 0);
				trailObj.transform.localScale = Vector3.one * 5f;
				// Spins to 1080 degrees (three turns) over 1 s and rises from y -220 to its set
				// position over 2 s, both after 0.5 s; a separate tween from 0.7 to 0, starting at
				// 0.6 s, feeds updateTrailFade.
				iTween.RotateTo(trailObj, iTween.Hash("y", 1080, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutSine));
				iTween.MoveFrom(trailObj, iTween.Hash("y", -220, "time", 2f, "delay", 0.5f));
				// iTween calls the onUpdate handler by name on this page's GameObject, so renaming
				// updateTrailFade would stop the fade.
				iTween.ValueTo(gameObject, iTween.Hash("from", 0.7f, "to", 0, "time", 0.4f, "delay", 0.6f, "onUpdate", "updateTrailFade"));
			}
		}
	}

	/// <summary>
	/// Writes each tweened value into the trail material's _LightenMain float, and does nothing
	/// once trailObj is gone.
	/// </summary>
	private void updateTrailFade(float value)
	{
		if (trailObj != null) {
			var renderer = trailObj.GetComponent<Renderer>();
			var material = renderer.material;
			material.SetFloat("_LightenMain", value);
		}
	}
}
