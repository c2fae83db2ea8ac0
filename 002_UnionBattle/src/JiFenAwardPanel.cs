/*
 * Shows the chests newly earned in the boss season as a three-slot row and lets the player open
 * them one at a time. Start calls ConfirmNextAndLast, which splits the player's group's reward
 * tiers into three parts: the tiers reached between the given score and the current BossIntergral,
 * the best tier below that range, and the next tier above it. Start then builds one hidden object
 * per tier in _objList. SetObjPosAndScale shows three consecutive entries with the middle one
 * claimable, and each claim opens a BaoXiang panel. That panel's callback either shifts the row
 * via MoveAction, whose iTween callbacks call SetGray and SetObjPosAndScale again, or destroys the
 * panel and runs _endAction.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 赛季宝箱.
/// </summary>
public class JiFenAwardPanel : MyPanelBase
{
	/// <summary>
	/// Boxed int handed to SetObjPosAndScale, including through iTween's onCompleteParams in
	/// MoveAction.
	/// </summary>
	public class selfInt
	{
		public int val_;
		public selfInt(int v)
		{
			val_ = v;
		}
	}
	/// <summary>
	/// Local positions of the left, middle and right slots; the side slots sit higher and at z -5,
	/// the middle one at z -1.
	/// </summary>
	private Vector3[] _pos = new Vector3[3]
	{
		new Vector3(-45.5f, 21.33436f, -5f),
		new Vector3(0f, 0f, -1f),
		new Vector3(45.5f, 21.33436f, -5f)
	};
	
	/// <summary>
	/// Scales for the same three slots: about 0.61 on the sides, full size in the middle.
	/// MoveAction tweens toward index 0 and 1 of these arrays to shift a chest one slot left.
	/// </summary>
	private Vector3[] _scale = new Vector3[3]
	{
		new Vector3(0.607499f, 0.607499f, 1f),
		new Vector3(1f, 1f, 1f),
		new Vector3(0.607499f, 0.607499f, 1f)
	};
	/// <summary>
	/// Score from the battle result or the caller; ConfirmNextAndLast treats tiers at or above it
	/// as newly reached.
	/// </summary>
	private int _suchIntergral;
	/// <summary>
	/// Highest tier whose Intergral is below _suchIntergral, or null when none is.
	/// </summary>
	private BossSeasionReward _lowerMax;
	/// <summary>
	/// Lowest tier whose Intergral is above the current BossIntergral, or null when none is.
	/// </summary>
	private BossSeasionReward _upperMin;
	private ImageButton _blinkBtn;
	
	/// <summary>
	/// Starts as an empty delegate so that Init's += and the final _endAction() call never see
	/// null; calling Init twice adds a second callback rather than replacing the first.
	/// </summary>
	private System.Action _endAction = ()=>{};

	/// <summary>
	/// Tiers to claim, sorted by Intergral ascending; _awardList[k] is drawn by _objList[k + 1].
	/// </summary>
	private List<BossSeasionReward> _awardList = new List<BossSeasionReward>();

	/// <summary>
	/// Row entries: index 0 is the lower tier or an empty placeholder, then one per award, then the
	/// upper tier if there is one.
	/// </summary>
	private List<GameObject> _objList = new List<GameObject>();

	private const string _mainPath = "TiaoZhan/";
	
	private const float Z = -5f;
	
	/// <summary>
	/// One of the Init overloads must run before Start, which reads _suchIntergral.
	/// </summary>
	public void Init (BattleInfo attackBossResult, System.Action endAction)
	{
		this._suchIntergral = attackBossResult.IntergralReward;
		this._endAction += endAction;
	}
	
	public void Init (int suchIntergral, System.Action endAction)
	{
		this._suchIntergral = suchIntergral;
		this._endAction += endAction;
	}

	public override void Start()
	{
		base.Start();
		SEManager.playSE("huanhu", true);
		ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);
		// Fills _awardList, _lowerMax and _upperMin, which the rest of Start turns into objects.
		this.ConfirmNextAndLast(_suchIntergral);
		// Left-slot entry: the previous tier drawn as a grayed chest with the claimed label and
		// its threshold.
		if (_lowerMax != null)
		{
			BossSeasionReward sectionReward = _lowerMax;
			GameObject doneObj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_AlreadyGet", false);
			Goblin m_rank = Goblin.CreateSimple(doneObj.transform, new Vector3(3.5f, 1.7f, -1f), _mainPath + "libao", null, GBE_Anchor.MiddleCenter);
			m_rank.SetGray();
			ComUICtrl.CreatText(doneObj.gameObject, new Vector3(5.159809f, -0.03460548f, -2f), "AlreadyGet", MLString.YI_LING_QU, 
					Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
			ComUICtrl.CreatText(doneObj.gameObject, new Vector3(5.989713f, -18f, -1f), "Award", sectionReward.Intergral + MLString.JI_FEN, 
					Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
			doneObj.SetActive(false);
			_objList.Add(doneObj);
		}
		else
		{
			// Without a lower tier an empty object still takes index 0, keeping _objList[k + 1]
			// aligned with _awardList[k] and putting the first award in the middle slot.
			GameObject notObj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_AlreadyGet", false);
			notObj.SetActive(false);
			_objList.Add(notObj);
		}
		// Every entry is created inactive; SetObjPosAndScale activates only the three in view.
		for (int i = 0; i < _awardList.Count; i++)
		{
			GameObject rootObj_2to4 = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_" + (i + 1), false);
			GameObject liBaoObj_2to4 = ComUICtrl.CreateLiBao(rootObj_2to4, _mainPath + "libao", new Vector3(0f, 0f, -1f), null);
			ComUICtrl.CreatText(liBaoObj_2to4.gameObject, new Vector3(0.8980848f, -20.01292f, -1f), "Award_" + (i + 1), 
					_awardList[i].Intergral + MLString.JI_FEN, 
					Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
			rootObj_2to4.SetActive(false);
			this._objList.Add(rootObj_2to4);
		}
		// The next unreached tier, grayed with a lock overlay, comes after the awards, so it
		// reaches the right slot once the last claimable chest is in the middle.
		if (_upperMin != null)
		{
			BossSeasionReward nextSectionReward = _upperMin;
			GameObject rootObjNotGet = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_NotGet", false);
			Goblin m_rank = Goblin.CreateSimple(rootObjNotGet.transform, new Vector3(3.5f, 1.7f, -1f), _mainPath + "libao", null, GBE_Anchor.MiddleCenter);
			m_rank.SetGray();
			Goblin blackCover = Goblin.CreateSimple(m_rank.transform, new Vector3(3.5f, 0.6952085f, -1f), _mainPath + "lock", null, GBE_Anchor.MiddleCenter);
			blackCover.SetGray();
			ComUICtrl.CreatText(m_rank.gameObject, new Vector3(5.989713f, -20.01292f, -1f), "NotGet", nextSectionReward.Intergral + MLString.JI_FEN, 
					Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
			rootObjNotGet.SetActive(false);
			this._objList.Add(rootObjNotGet);
		}
		Goblin jiantou = Goblin.CreateSimple(this.transform, new Vector3(0f, 39f, -5f), _mainPath + "jiantou_libao", null, GBE_Anchor.MiddleCenter);
		jiantou.transform.Rotate(0f, 0f, -90f);
		Goblin zhangonjiangli = Goblin.CreateSimple(this.transform, new Vector3(0f, 70f, -5f), _mainPath + "zi_zhangongjiangli", null, GBE_Anchor.MiddleCenter);
		// With start 0 the slots show _objList[0], [1] and [2]: the lower tier or placeholder, the
		// first award, and the second award or the upper tier.
		this.SetObjPosAndScale(new selfInt(0));
	}
	
	/// <summary>
	/// Shows _objList[start..start+2] and adds a new button for the middle chest; near the end
	/// fewer than three exist, and the out-of-range index is caught so only the existing ones are
	/// placed. Example: awards 200 and 300 plus an upper tier give four entries; start 0 opens 200
	/// and shifts to start 1, which shows [1..3]; that tap opens 300 and, since 2 is not below
	/// Count 2, closes the panel.
	/// </summary>
	public void SetObjPosAndScale(selfInt st)
	{
		int start = st.val_;
		List<GameObject> objs = new List<GameObject>();
		for (int i = 0; i < 3; i++)
		{
			try
			{
				objs.Add(this._objList[start + i]);
			}catch (System.ArgumentOutOfRangeException)
			{
			}
		}
		
		for (int i = 0; i < objs.Count; i++)
		{
			if (objs[i] != null)
			{
				objs[i].SetActive(true);
				objs[i].transform.localPosition = this._pos[i];
				objs[i].transform.localScale = this._scale[i];
			}
		}
		this._blinkBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 1f, 1f, string.Empty, -100f, -43f);
		this._blinkBtn.ButtonCallBack = delegate
		{
			// With no chest to claim (a score below the first tier), the tap closes the panel.
			if (start >= this._awardList.Count)
			{
				Destroy(this.gameObject);
				this._endAction();
				return;
			}
			// The middle chest is _objList[start + 1], which holds _awardList[start], so that
			// reward goes to BaoXiang.
			CreatePanel<BaoXiang>(this.transform, new Vector3(0f, 0f, -37f)).SetData(this._awardList[start].Reward, delegate
			{
				// Slides on while another claimable chest follows. Otherwise this chest was the
				// last one, so the panel closes and _endAction runs.
				if (start + 1 < this._awardList.Count)
				{
					Destroy(this._blinkBtn.gameObject);
					this.MoveAction(objs[0], objs[1], objs[2], start + 1);
				}else
				{
					Destroy(this.gameObject);
					this._endAction();
				}
			});
		};
	}
	
	/// <summary>
	/// Shifts the row one slot left over 0.5 s. The left chest moves off to x -115.2, the middle
	/// one moves and shrinks into the left slot, and the right one grows into the middle. iTween
	/// then sends SetGray to this panel with the old middle chest, and SetObjPosAndScale with the
	/// new start, which repositions the row and brings in the next right entry.
	/// </summary>
	private void MoveAction (GameObject leftObj, GameObject middleObj, GameObject rightObj, int start)
	{
		float moveAndScaleTime = 0.5f;
		if (leftObj != null)
		{
			iTween.MoveTo(leftObj, iTween.Hash(new object[]
			                                   {
				"x",
				-115.1992f,
				"y",
				34.36799f,
				"time",
				moveAndScaleTime
			}));
		}
		if (middleObj != null)
		{
			iTween.MoveTo(middleObj, iTween.Hash(new object[]
			                                     {
				"x",
				this._pos[0].x,
				"y",
				this._pos[0].y,
				"time",
				moveAndScaleTime,
				"onComplete",
				"SetGray",
				"onCompleteTarget",
				this.gameObject,
				"onCompleteParams",
				middleObj
			}));
			iTween.ScaleTo(middleObj, iTween.Hash(new object[]
			                                      {
				"x",
				this._scale[0].x,
				"y",
				this._scale[0].y,
				"time",
				moveAndScaleTime,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		if (rightObj != null)
		{
			iTween.MoveTo(rightObj, iTween.Hash(new object[]
			                                    {
				"x",
				this._pos[1].x,
				"y",
				this._pos[1].y,
				"time",
				moveAndScaleTime,
				"onComplete",
				"SetObjPosAndScale",
				"onCompleteTarget",
				this.gameObject,
				"onCompleteParams",
				new selfInt(start)
			}));
			iTween.ScaleTo(rightObj, iTween.Hash(new object[]
			                                     {
				"x",
				this._scale[1].x,
				"y",
				this._scale[1].y,
				"time",
				moveAndScaleTime,
				"easeType",
				iTween.EaseType.linear
			}));
		}
	}
	
	/// <summary>
	/// Marks a claimed chest: removes its Goblin sprites, grays its ImageButton, drops MoveUpDown
	/// from it and adds the claimed label. Expects obj to contain an ImageButton.
	/// </summary>
	public void SetGray (GameObject obj)
	{
		Goblin[] goblins = obj.GetComponentsInChildren<Goblin>();
		for (int i = 0; i < goblins.Length; i++)
		{
			Destroy(goblins[i].gameObject);
		}
		ImageButton imageButton = obj.GetComponentInChildren<ImageButton>();
		imageButton.SetGray();
		Destroy(imageButton.gameObject.GetComponent<MoveUpDown>());
		ComUICtrl.CreatText(obj.gameObject, new Vector3(-0.47767f, -3.070193f, -2f), "AlreadyGet", MLString.YI_LING_QU, 
					Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, 
					SpriteText.Alignment_Type.Left, 100f, 0f, true);
	}
	
	/// <summary>
	/// Scans only the player's BossGroup tiers. A tier joins _awardList when suchIntergral &lt;=
	/// Intergral &lt;= the current BossIntergral. The smallest tier above the current score becomes
	/// _upperMin, and the largest below suchIntergral becomes _lowerMax. Example: tiers 100, 200,
	/// 300 and 400 with suchIntergral 150 and a score of 320 give awards 200 and 300, lower tier
	/// 100 and upper tier 400.
	/// </summary>
	private void ConfirmNextAndLast(int suchIntergral)
	{
		uint curIntergral = GameDataMng.UserInfo.BossIntergral;
		foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> item in GameDataMng.GameInfo.BossIntergralReward)
		{
			if (item.Key == GameDataMng.UserInfo.BossGroup)
			{
				foreach (KeyValuePair<int, BossSeasionReward> item2 in item.Value)
				{
					int intergralValue = item2.Value.Intergral;
					if(intergralValue >= suchIntergral && intergralValue <= curIntergral)
					{
						_awardList.Add(item2.Value);
					}
					if(intergralValue > curIntergral)
					{
						if(_upperMin == null)
						{
							_upperMin = item2.Value;
						}else
						{
							if (_upperMin.Intergral > intergralValue)
							{
								_upperMin = item2.Value;
							}
						}
					}
					if (intergralValue < suchIntergral)
					{
						if(_lowerMax == null)
						{
							_lowerMax = item2.Value;
						}else
						{
							if(_lowerMax.Intergral < intergralValue)
							{
								_lowerMax = item2.Value;
							}
						}
					}
				}
			}
		}
		// Ascending order makes the row offer the lowest reached tier first.
		_awardList.Sort(delegate(BossSeasionReward reward1, BossSeasionReward reward2) {
			return reward1.Intergral - reward2.Intergral; 
		});
	}
	
	private string GetRewardText(bagReward bagReward)
	{
		if(bagReward == null)
		{
			return string.Empty;
		}
		if(bagReward.Card != null && bagReward.Card.Count != 0)
		{
			foreach (KeyValuePair<int, int> item in bagReward.Card)
			{
				CardOrgAttr cardOrgAttr;
				if(GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out cardOrgAttr))
				{
					return cardOrgAttr.Name + " X " + item.Value;
				}
			}
		}
		if (bagReward.CShred != null && bagReward.CShred.Count != 0)
		{
			foreach (KeyValuePair<int, int> item in bagReward.CShred)
			{
				CardOrgAttr cardOrgAttr;
				if(GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out cardOrgAttr))
				{
					return cardOrgAttr.Name + MLString.HU_FU + " X " + item.Value;
				}
			}
		}
		if (bagReward.Item != null && bagReward.Item.Count != 0)
		{
			foreach (KeyValuePair<int, int> item in bagReward.Item)
			{
				OneItemInfo oneItemInfo;
				if(GameDataMng.GameInfo.Item.TryGetValue(item.Key, out oneItemInfo))
				{
					return oneItemInfo.Name + " X " + item.Value;
				}
			}
		}
		if(bagReward.Gold > 0)
		{
			return MLString.TONG_QIAN + " X " + bagReward.Gold;
		}
		if(bagReward.YuanBao > 0)
		{
			return MLString.YUAN_BAO + " X " + bagReward.YuanBao;
		}
		return string.Empty;
	}
}
