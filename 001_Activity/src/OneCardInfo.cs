/*
 * Represents one owned card: per-instance progress fields plus stats derived from a template row
 * looked up in GameDataMng by OrgCardID. Template-backed values such as OrgAttr, BaseCard, the
 * skills and the growth rates are cached lazily and reset when OrgCardID changes. Each final stat
 * is built as the level-0 value plus truncated growth times Level, plus the flat bonus, then
 * scaled by the LiLian level percentage, then LiLianXxxAdd is added unscaled. Most getters return
 * a fixed fallback when the template is missing, so callers see zeros or default images instead of
 * exceptions.
 */
using System.Collections.Generic;

public class OneCardInfo
{
	public enum AttributeType
	{
		Null = 0,
		AttackType = 1,
		DefenceType = 2,
		HPType = 3,
	}

	public enum CardUseStatues
	{
		Discard = -1,
		Own = 0,
		ZhuJiang = 1,
	}

	public static int NoCardID = 0;

	public int ID { get; set; }

	private int _orgCardId = 0;
	public int OrgCardID
	{
		get { return _orgCardId; }
		set
		{
			// Every cache tied to the old template is dropped here; a new cached field needs a
			// reset line as well, or it would keep values from the previous card.
			_orgCardId = value;
			_orgAttr = null;
			_baseCard = null;
			_skillInfo1 = null;
			_skillInfo2 = null;
			attackGrowUp = 0f;
			defenceGroupUp = 0f;
			hpGrowUp = 0f;
		}
	}

	public int OwnerUserID = 0;
	public int Exp = 0;
	public int ATN = 0;
	public int DEF = 0;
	public int AHP = 0;
	public int ComN = 0;
	public int UseStatus = 0;
	public int SkillLevel1 = 0;
	public int SkillLevel2 = 0;
	public int Favorability = 0;
	public int Flevel = 0;
	public int Locked = 0;
	public int LiLianLevel = 0;
	public int LiLianFlag = 0;
	public int LiLianExp = 0;
	public int LiLianEnemyLevel = 0;
	public int LiLianAtkAdd = 0;
	public int LiLianDefAdd = 0;
	public int LiLianHpAdd = 0;
	public int repeatnum = 0;

	private OneSkillInfo _skillInfo1 = null;
	private OneSkillInfo _skillInfo2 = null;
	private bool isLogged = false;
	private CardOrgAttr _orgAttr = null;
	private CardOrgAttr _baseCard = null;
	private float attackGrowUp = 0f;
	private float defenceGroupUp = 0f;
	private float hpGrowUp = 0f;
	private readonly List<OneEquipInfo> _equips = new List<OneEquipInfo>();

	public OneCardInfo()
	{
	}

	public OneCardInfo(OneCardInfo cardInfo)
	{
		ID = cardInfo.ID;
		OrgCardID = cardInfo.OrgCardID;
		OwnerUserID = cardInfo.OwnerUserID;
		Exp = cardInfo.Exp;
		ATN = cardInfo.ATN;
		DEF = cardInfo.DEF;
		AHP = cardInfo.AHP;
		ComN = cardInfo.ComN;
		UseStatus = cardInfo.UseStatus;
		SkillLevel1 = cardInfo.SkillLevel1;
		SkillLevel2 = cardInfo.SkillLevel2;
		LiLianLevel = cardInfo.LiLianLevel;
		LiLianExp = cardInfo.LiLianExp;
		LiLianFlag = cardInfo.LiLianFlag;
		LiLianEnemyLevel = cardInfo.LiLianEnemyLevel;
		LiLianAtkAdd = cardInfo.LiLianAtkAdd;
		LiLianDefAdd = cardInfo.LiLianDefAdd;
		LiLianHpAdd = cardInfo.LiLianHpAdd;
		// Reading Equips on the new card pads it to three null slots first, so the loop copies
		// three equip references.
		for (int i = 0; i < Equips.Count; ++i)
		{
			Equips[i] = cardInfo.Equips[i];
		}
	}

	// 三个装备栏位
	public List<OneEquipInfo> Equips
	{
		get
		{
			// Lazily fills three null slots, so Equips is never empty and indexes 0 to 2 stay
			// valid.
			if (_equips.Count == 0)
			{
				for (int i = 0; i < 3; ++i) _equips.Add(null);
			}
			return _equips;
		}
	}

	/// <summary>
	/// Integer division: Exp 250 gives Level 2.
	/// </summary>
	public int Level { get { return Exp / 100; } }

	public OneSkillInfo SkillInfo1
	{
		get
		{
			// A failed lookup leaves the field null, so the lookup repeats on each read until the
			// skill exists.
			if (_skillInfo1 == null)
				GameDataMng.GameInfo.CardSkill.TryGetValue(OrgSkill1, out _skillInfo1);
			return _skillInfo1;
		}
	}

	public OneSkillInfo SkillInfo2
	{
		get
		{
			if (_skillInfo2 == null)
				GameDataMng.GameInfo.CardSkill.TryGetValue(OrgSkill2, out _skillInfo2);
			return _skillInfo2;
		}
	}

	public CardOrgAttr OrgAttr
	{
		get
		{
			try
			{
				if (_orgAttr == null)
					_orgAttr = GameDataMng.GameInfo.CardAllInfo[OrgCardID];
			}
			catch (KeyNotFoundException)
			{
				// The missing-key error is logged at most once per instance; later reads fail
				// quietly and return null.
				if (!isLogged)
				{
					MyDebug.LogError("Cannot find card key " + OrgCardID);
					isLogged = true;
				}
				_orgAttr = null;
			}
			return _orgAttr;
		}
	}

	public CardOrgAttr BaseCard
	{
		get
		{
			// Looks up the row for getBaseID(OrgCardID) rather than for the card's own ID.
			if (_baseCard == null)
				GameDataMng.GameInfo.CardAllInfo.TryGetValue(getBaseID(OrgCardID), out _baseCard);
			return _baseCard;
		}
	}

	public string Name
	{
		get
		{
			if (OrgAttr == null) return string.Empty;
			// ComN above 4 appends the excess, so ComN 6 shows as "Name+2".
			return ComN <= 4 ? OrgAttr.Name : OrgAttr.Name + "+" + (ComN - 4);
		}
	}

	public string NameAdd { get { return Name; } }

	// 名字过长时截断
	public string NameSX
	{
		get
		{
			string name = Name;
			// Names longer than nine characters keep the first nine and gain "...".
			if (name.Length > 9) return name.Substring(0, 9) + "...";
			return name;
		}
	}

	public int Soul { get { return OrgAttr == null ? 0 : OrgAttr.Soul; } }
	public int Sex { get { return OrgAttr == null ? 0 : OrgAttr.Sex; } }
	public string Image { get { return OrgAttr == null ? "wujiangjianying" : OrgAttr.Image; } }
	public string ImageBg { get { return OrgAttr == null ? "bb1" : OrgAttr.ImageBg; } }
	public int Grade { get { return OrgAttr == null ? 0 : OrgAttr.Grade; } }
	public int Price { get { return OrgAttr == null ? 0 : OrgAttr.Price; } }
	public ZhenYingType ZhengYing { get { return OrgAttr == null ? ZhenYingType.WEI : OrgAttr.ZhengYing; } }
	public int ArmsID { get { return OrgAttr == null ? 1 : OrgAttr.ArmsID; } }
	public int IsSpecialCard { get { return OrgAttr == null ? 0 : OrgAttr.IsSpecialCard; } }

	// 每多突破一次，等级上限加5
	public int MaxLevel
	{
		get
		{
			if (OrgAttr == null) return 0;
			int maxLevel = OrgAttr.MaxLevel;
			// Each ComN above 4 adds five; a template MaxLevel of 60 with ComN 6 gives 70.
			if (ComN > 4) maxLevel += (ComN - 4) * 5;
			return maxLevel;
		}
	}

	public string Descr { get { return OrgAttr == null ? string.Empty : OrgAttr.Descr; } }
	public int OrgSkill1 { get { return OrgAttr == null ? 0 : OrgAttr.OrgSkill1; } }
	public int OrgSkill2 { get { return OrgAttr == null ? 0 : OrgAttr.OrgSkill2; } }
	public int LiLianLevelMax { get { return OrgAttr == null ? 0 : OrgAttr.LiLianLevelMax; } }

	// 历练等级带来的百分比加成
	public int LiLianLevelAdd
	{
		get
		{
			// Yields a whole-number percentage, for example LevelAddAttr 5 at LiLianLevel 3 gives
			// 15, and 0 when no config is loaded.
			if (GameDataMng.GameInfo.XiLianConfig != null)
				return GameDataMng.GameInfo.XiLianConfig.LevelAddAttr * LiLianLevel;
			return 0;
		}
	}

	// 攻击
	public float AttackGrowUp
	{
		get
		{
			if (OrgAttr == null) return 0f;
			// Caches the per-level growth between template values; a result of zero or less is not
			// kept, so it is recomputed on each read. The divisor is the template MaxLevel,
			// without the breakthrough bonus.
			if (attackGrowUp <= 0f)
				attackGrowUp = (float)(OrgAttr.AttackAll - OrgAttr.AttackLevel0) / OrgAttr.MaxLevel;
			return attackGrowUp;
		}
	}

	public int AddAttack { get { return OrgAttr == null ? 0 : Attack; } }

	private float attackOrg
	{
		get
		{
			if (OrgAttr == null) return 0f;
			// Growth times Level is truncated before adding: level-0 value 100, growth 2.5 and
			// Level 3 give 107.
			return OrgAttr.AttackLevel0 + (int)(AttackGrowUp * Level);
		}
	}

	public int Attack
	{
		get
		{
			if (OrgAttr == null) return 0;
			// The flat ATN bonus is scaled by the LiLian percentage, while LiLianAtkAdd is added
			// after scaling; 107 + 3 with 10 percent gives 121, and then LiLianAtkAdd.
			return (int)AddLiLianLevelEffect(attackOrg + ATN) + LiLianAtkAdd;
		}
	}

	public int AttackWithoutLiLian { get { return OrgAttr == null ? 0 : (int)attackOrg + ATN; } }

	public int AttackLevel0
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(OrgAttr.AttackLevel0 + ATN);
		}
	}

	public int AttackAndAdd { get { return OrgAttr == null ? 0 : Attack; } }

	public int AttackAll
	{
		get
		{
			if (OrgAttr == null) return 0;
			// Projects the stat at the breakthrough-adjusted MaxLevel, scaled but without ATN or
			// LiLianAtkAdd.
			return (int)AddLiLianLevelEffect(AttackGrowUp * MaxLevel + OrgAttr.AttackLevel0);
		}
	}

	/// <summary>
	/// Based on the unscaled level stat only, without ATN or the LiLian percentage.
	/// </summary>
	public int LiLianAtkMax { get { return (int)(attackOrg * GameDataMng.GameInfo.LiLianAttrAddPercent); } }

	// 防御
	public float DefenceGrowUp
	{
		get
		{
			if (OrgAttr == null) return 0f;
			// Defence follows the same caching and formula pattern as attack.
			if (defenceGroupUp <= 0f)
				defenceGroupUp = (float)(OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / OrgAttr.MaxLevel;
			return defenceGroupUp;
		}
	}

	public int AddDefence { get { return OrgAttr == null ? 0 : Defence; } }

	public int DefenceLevel0
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(OrgAttr.DefenceLevel0 + DEF);
		}
	}

	private float defenceOrg
	{
		get
		{
			if (OrgAttr == null) return 0f;
			return OrgAttr.DefenceLevel0 + (int)(DefenceGrowUp * Level);
		}
	}

	public int Defence
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(defenceOrg + DEF) + LiLianDefAdd;
		}
	}

	public int DefenceWithoutLiLian { get { return OrgAttr == null ? 0 : (int)defenceOrg + DEF; } }

	public int DefenceAndAdd { get { return OrgAttr == null ? 0 : Defence; } }

	public int DefenceAll
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(DefenceGrowUp * MaxLevel + OrgAttr.DefenceLevel0);
		}
	}

	public int LiLianDefMax { get { return (int)(defenceOrg * GameDataMng.GameInfo.LiLianAttrAddPercent); } }

	// 血量
	public float HPGrowUp
	{
		get
		{
			if (OrgAttr == null) return 0f;
			// HP follows the same caching and formula pattern as attack.
			if (hpGrowUp <= 0f)
				hpGrowUp = (float)(OrgAttr.HPAll - OrgAttr.HPLevel0) / OrgAttr.MaxLevel;
			return hpGrowUp;
		}
	}

	public int AddHP { get { return OrgAttr == null ? 0 : HP; } }

	public int HPAndAdd { get { return OrgAttr == null ? 0 : HP; } }

	public int HpLevel0
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(OrgAttr.HPLevel0 + AHP);
		}
	}

	private float hpOrg
	{
		get
		{
			if (OrgAttr == null) return 0f;
			return OrgAttr.HPLevel0 + (int)(HPGrowUp * Level);
		}
	}

	public int HP
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(hpOrg + AHP) + LiLianHpAdd;
		}
	}

	public int HpWithoutLiLian { get { return OrgAttr == null ? 0 : (int)hpOrg + AHP; } }

	public int HPAll
	{
		get
		{
			if (OrgAttr == null) return 0;
			return (int)AddLiLianLevelEffect(HPGrowUp * MaxLevel + OrgAttr.HPLevel0);
		}
	}

	public int LiLianHpMax { get { return (int)(hpOrg * GameDataMng.GameInfo.LiLianAttrAddPercent); } }

	public bool LockState { get { return Locked == 1; } }

	public void setrepeat(int index)
	{
		repeatnum = index;
	}

	public string GetAddAttack()
	{
		if (AddAttack > 0) return string.Empty;
		return string.Empty;
	}

	private float OnAdd(int talentID)
	{
		float add = 0f;
		if (GameDataMng.UserInfo.Talents.ContainsKey(talentID) && GameDataMng.UserInfo.Talents[talentID] > 0)
		{
			int talentLevel = GameDataMng.UserInfo.Talents[talentID];
			add = GameDataMng.GameInfo.TalentDetail[talentID].TalentInfo[talentLevel].Value;
		}
		if (GameDataMng.UserInfo.mainCards.Contains(ID))
		{
			float mainAdd = 0f;
			if (GameDataMng.UserInfo.Talents.ContainsKey(2) && GameDataMng.UserInfo.Talents[2] > 0)
			{
				int mainLevel = GameDataMng.UserInfo.Talents[2];
				mainAdd = GameDataMng.GameInfo.TalentDetail[2].TalentInfo[mainLevel].Value;
			}
			add += mainAdd;
		}
		return add;
	}

	public string GetAddDefence()
	{
		if (AddDefence > 0) return string.Empty;
		return string.Empty;
	}

	public string GetAddHP()
	{
		if (AddHP > 0) return string.Empty;
		return string.Empty;
	}

	public bool IsSameSkill(OneCardInfo cardInfo)
	{
		return cardInfo != null && OrgSkill1 == cardInfo.OrgSkill1;
	}

	public static object CreateFromString(string str)
	{
		return null;
	}

	// 装备副属性之和
	public int GetMinorAttr(int minorAttrType)
	{
		int total = 0;
		// Sums every non-null slot; for each equip only the first matching minor slot counts, so
		// MinorAttr2 is ignored when MinorAttr1 already matches.
		foreach (OneEquipInfo equip in Equips)
		{
			if (equip == null) continue;
			if (equip.MinorAttr1 == minorAttrType) total += equip.MinorAttrValue1;
			else if (equip.MinorAttr2 == minorAttrType) total += equip.MinorAttrValue2;
		}
		return total;
	}

	private int getBaseID(int orgID)
	{
		// Keeps the thousands and the remainder of the last three digits modulo 200: 3215 becomes
		// 3000 + 15 = 3015.
		return orgID / 1000 * 1000 + orgID % 1000 % 200;
	}

	public int GetBaseID()
	{
		return getBaseID(_orgCardId);
	}

	public override bool Equals(object obj)
	{
		OneCardInfo other = obj as OneCardInfo;
		// Identity is the instance ID alone, so two cards with the same ID are equal whatever
		// their other fields hold.
		return other != null && other.ID == ID;
	}

	public bool IsShangZhen()
	{
		// True for any UseStatus of 1 or more, which includes CardUseStatues.ZhuJiang.
		return UseStatus >= 1;
	}

	// 素材卡
	public bool IsSuCaiCard()
	{
		// Both bounds are exclusive, so template IDs 5001 to 5019 qualify.
		return OrgCardID > 5000 && OrgCardID < 5020;
	}

	public bool IsBreakThroughMax()
	{
		Dictionary<int, int> juexing;
		int maxComN = 0;
		// Finds the largest ComN key whose value is not -1 in the table for Grade - 1; keys 5 and
		// 6 with 7 mapped to -1 give 6, so ComN 7 returns true. With no table the limit is 0, so
		// any positive ComN returns true.
		if (GameDataMng.GameInfo.GodCardJuexing.TryGetValue(Grade - 1, out juexing))
		{
			foreach (KeyValuePair<int, int> pair in juexing)
			{
				if (pair.Value != -1 && pair.Key > maxComN) maxComN = pair.Key;
			}
		}
		return ComN > maxComN;
	}

	// 好感度属性加成
	public int favorAttributeAdd(AttributeType type)
	{
		if (type == AttributeType.Null) return 0;
		int add = 0;
		if (GameDataMng.GameInfo.SysFavorConfig != null)
		{
			foreach (KeyValuePair<int, GeneralFavorConfig> pair in GameDataMng.GameInfo.SysFavorConfig)
			{
				GeneralFavorConfig config = pair.Value;
				// Stops at the first entry whose ID exceeds Flevel, which relies on the config
				// enumerating in ascending ID.
				if (config.ID > Flevel) break;
				if (config.type[ArmsID] != (int)type) continue;
				// Uses the grade of the base card, looked up again for each matching entry.
				int grade = GameInfoHelp.GetOneCardInfo(GetBaseID()).Grade;
				add += config.value[grade];
			}
		}
		return add;
	}

	public bool CanLiLian()
	{
		// Needs LiLianFlag 0 and a card that is not a material card.
		return LiLianFlag == 0 && !IsSuCaiCard();
	}

	public int GetLiLianCost(int costType)
	{
		Dictionary<int, LiLianConfig> costs;
		LiLianConfig config;
		// Looks up by LiLianEnemyLevel first and then by cost type; any missing level returns 0.
		if (GameDataMng.GameInfo.LiLianConfig != null
			&& GameDataMng.GameInfo.LiLianConfig.TryGetValue(LiLianEnemyLevel, out costs)
			&& costs != null
			&& costs.TryGetValue(costType, out config))
		{
			return config.Cost;
		}
		return 0;
	}

	private float AddLiLianLevelEffect(float pur)
	{
		// Scales by the LiLian percentage: 200 with LiLianLevelAdd 15 gives 230.
		return pur * (1f + LiLianLevelAdd / 100f);
	}

	/// <summary>
	/// True when the card can be awakened: another owned card can serve as material and ComN is below 4.
	/// </summary>
	public bool CanBeAwaked()
	{
		return ComUICtrl.CanCombination(ID);
	}
}
