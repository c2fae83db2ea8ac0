/*
 * Models one owned piece of equipment. Server-supplied fields such as level, experience, refine
 * counts and point costs are stored as given, while name, base stats and growth come from the
 * GameDataMng.GameInfo equipment table by EquipID and are cached on first use. Cards, skills and
 * fate cards are resolved the same way from their ID fields; each ID setter clears the matching
 * cache so the next read looks it up again. Derived values such as Attribute, Potential and Flaw
 * combine that configuration with Level, and setting Site writes this object into its card's
 * Equips slot chosen by GetIndex(Type).
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 单个装备信息
/// </summary>
public class OneEquipInfo
{
    public OneEquipInfo()
    {
    }

    /// <summary>
    /// 用于复制装备，全部字段都要复制否则出错
    /// </summary>
    public OneEquipInfo(OneEquipInfo equipInfo)
    {
        // The ID setters used here also clear cached lookups. The copy starts with empty caches
        // and resolves cards, skills and config on first access.
        ID = equipInfo.ID;
        EquipID = equipInfo.EquipID;
        CardID = equipInfo.CardID;
        CardOldID = equipInfo.CardOldID;
        Level = equipInfo.Level;
        Exp = equipInfo.Exp;
        FateCardID = equipInfo.FateCardID;
        SFateCardID = equipInfo.SFateCardID;
        SkillID = equipInfo.SkillID;
        SkillLevel = equipInfo.SkillLevel;


        NewSkillID = equipInfo.NewSkillID;

        NewSkillLevel = equipInfo.NewSkillLevel;

        XiLianLevel = equipInfo.XiLianLevel;

        XiLianExp = equipInfo.XiLianExp;

        PotentialCost = equipInfo.PotentialCost;
        // The raw backing field is read here because the PotentialAdd getter negates it; copying
        // the getter's value would flip the sign on every copy.
        PotentialAdd = equipInfo._potentialAdd;
        FlawCost = equipInfo.FlawCost;
        FlawAdd = equipInfo._flawAdd;

        // The raw stored delta is copied because the MinorAttrValue1 getter adds config base and
        // level growth; copying the getter's value would count those twice.
        MinorAttrValue1 = equipInfo._minorAttrValue1;
        MinorAdd1 = equipInfo.MinorAdd1;
        MinorAttrValue2 = equipInfo._minorAttrValue2;
        MinorAdd2 = equipInfo.MinorAdd2;
        YanMoNum = equipInfo.YanMoNum;
        IdentifyNum = equipInfo.IdentifyNum;
        CuiLianNum = equipInfo.CuiLianNum;
        AttributeAdd = equipInfo.AttributeAdd;
        Locked = equipInfo.Locked;
    }
    /// <summary> 装备ID，通过ID取得装备属性信息 </summary>
    public int ID;

    /// <summary> 装备信息ID 主键 </summary>
	public int EquipID;

    /// <summary> 装备等级 </summary>
	public int Level = 1;

    /// <summary> 装备经验 </summary>
	public int Exp;

    /// <summary> 装备位置 </summary>
    private int _site;

    /// <summary> 装备总的淬炼等级 </summary>
    public int CuiLianNum = 0;

    /// <summary>
    /// _site is assigned first because EquipCard returns null while Site is 0, so setting Site to 0
    /// skips writing into a card.
    /// </summary>
    public int Site
    {
        get { return _site; }
        set
        {
            _site = value;
            if (EquipCard != null)
            {
                // The slot comes from GetIndex(Type); for example, a type 2 equip goes into
                // Equips[2].
                EquipCard.Equips[GetIndex(Type)] = this;
            }
            if (EquipCardOld != null)
            {
                OneEquipInfo equip = EquipCardOld.Equips[GetIndex(Type)];
                // The history card slot is cleared only if it still holds an equip with this ID,
                // so a different equip placed there since is left alone.
                if (equip != null && equip.ID == ID)
                {
                    EquipCardOld.Equips[GetIndex(Type)] = null;
                }
            }
        }
    }

    /// <summary>
    /// 技能ID
    /// </summary>
    public int SkillID
    {
        get
        {
            return _skillID;
        }
        set
        {
            _skillID = value;
            // Clearing the cache makes SkillInfo look up the new ID on its next read.
            _skillInfo = null;
        }
    }
    private int _skillID;

    /// <summary>
    /// 技能等级
    /// </summary>
	public int SkillLevel = 1;

    /// <summary>
    /// 洗炼等级
    /// </summary>
    public int XiLianLevel;
    /// <summary>洗炼经验</summary>
    public int XiLianExp;

    /// <summary>次第一附加属性增加值</summary>
    public int MinorAdd1;
    /// <summary>次第二附加属性增加值</summary>
    public int MinorAdd2;



    /// <summary>
    /// 装备中增加的体力或攻击或防御
    /// </summary>
    public int AttributeAdd;

    /// <summary>
    /// 装备潜质减少点数
    /// </summary>
    public int PotentialCost;

    /// <summary>
    /// 装备潜质总点数
    /// </summary>
    private int _potentialAdd;
    public int PotentialAdd
    {
        set { _potentialAdd = value; }
        // The stored value is returned negated; storing 5 makes this return -5.
        get { return -_potentialAdd; }
    }

    /// <summary>
    /// 装备缺陷减少点数
    /// </summary>
    public int FlawCost;

    /// <summary>
    /// 装备缺陷总点数
    /// </summary>
    private int _flawAdd;
    public int FlawAdd
    {
        set { _flawAdd = value; }
        // The stored value is returned negated; storing 3 makes this return -3.
        get { return -_flawAdd; }
    }
    /// <summary>
    /// 宿命效果
    /// </summary>
    public double FateEffect;
    /// <summary>
    /// 副宿命效果
    /// </summary>
    public double SFateEffect;

    /// <summary>
    /// 新的技能ID（用与培养的技能替换原有技能）
    /// </summary>
    private int _newSkillID;
    public int NewSkillID
    {
        get { return _newSkillID; }
        set
        {
            _newSkillID = value;
            // Clearing the cache makes NewSkillInfo look up the new ID on its next read.
            _newSkillInfo = null;
        }
    }

    /// <summary>
    /// 新技能等级
    /// </summary>
	public int NewSkillLevel;

    /// <summary>
    /// 卡牌的全局ID，仅当装备在卡上有效
    /// </summary>
    private int _cardID;
    public int CardID
    {
        get
        {
            return _cardID;
        }
        set
        {
            _cardID = value;
            // Clearing the cached card makes EquipCard resolve the new card on its next read.
            _equipCard = null;
        }
    }
    /// <summary>
    /// 历史卡牌的全局ID，仅当装备在卡上有效
    /// </summary>
    private int _cardOldID;
    public int CardOldID
    {
        get
        {
            return _cardOldID;
        }
        set
        {
            _cardOldID = value;
            // Clearing the cached history card makes EquipCardOld resolve the new ID on its next
            // read.
            _equipCardOld = null;
        }
    }

    /// <summary>装备当前所在卡</summary>
    private OneCardInfo _equipCard;

    /// <summary>装备宿命卡有效ID</summary>
    private int _fateCardID;
    public int FateCardID
    {
        get { return _fateCardID;}
        set
        {
            _fateCardID = value;
            // Resetting through the setter makes FateCard look up the new ID on its next read.
            FateCard = null;
        }
    }
    /// <summary>副宿命卡有效ID</summary>
    private int _sFateCardID;
    public int SFateCardID
    {
        get { return _sFateCardID; }
        set
        {
            _sFateCardID = value;
            SFateCard = null;
        }
    }

    /// <summary>
    /// 鉴定量
    /// </summary>
    public int IdentifyNum;

    /// <summary>
    /// 演磨石数量
    /// </summary>
    public int YanMoNum;

    /// <summary>
    /// 装备当前所在卡
    /// </summary>
    public OneCardInfo EquipCard
    {
        get
        {
            // Site 0 means the item is not worn, so the cache is dropped and null returned.
            // Otherwise the card is looked up by CardID; a missing key is swallowed, the result
            // stays null, and the lookup is retried on the next read.
            if (Site == 0)
            {
                _equipCard = null;
            }
            else if (_equipCard == null)
            {
                try
                {
                    _equipCard = GameDataMng.UserInfo.cards[CardID];
                }
                catch (System.Collections.Generic.KeyNotFoundException) { }
            }

            return _equipCard;
        }
    }

    /// <summary>
    /// 当前洗炼属性(%)
    /// </summary>
    public int Addition
    {
        get
        {
            if (GameDataMng.GameInfo.XiLianConfig != null)
            {
                // The bonus percent is LevelAddAttr times XiLianLevel; with LevelAddAttr 3 and
                // XiLianLevel 4 it is 12. When the config is absent the bonus is 0.
                int add = GameDataMng.GameInfo.XiLianConfig.LevelAddAttr;
                return add * XiLianLevel;
            }
            return 0;
        }
    }
    /// <summary>
    /// 当前装备技能信息
    /// </summary>
    public EquipSkillInfo SkillInfo
    {
        get
        {
            if (_skillInfo == null)
            {
                // TryGetValue leaves the cache null when the ID is absent, so every read repeats
                // the lookup until a matching skill exists.
                GameDataMng.GameInfo.EquipSkill.TryGetValue(SkillID, out _skillInfo);
            }

            return _skillInfo;
        }
    }
    private EquipSkillInfo _skillInfo;

    /// <summary>
    /// 培养出来的技能信息，替换原先的SkillInfo
    /// </summary>
    public EquipSkillInfo NewSkillInfo
    {
        get
        {
            if (_newSkillInfo == null)
            {
                GameDataMng.GameInfo.EquipSkill.TryGetValue(NewSkillID, out _newSkillInfo);
            }

            return _newSkillInfo;
        }
    }
    private EquipSkillInfo _newSkillInfo;

    /// <summary>装备当前宿命卡信息</summary>
    public CardOrgAttr FateCard
    {
        get
        {
            if (_fateCard == null)
            {
                try
                {
                    // A fate card ID missing from CardAllInfo is swallowed and yields null, and
                    // the lookup is retried on later reads.
                    _fateCard = GameDataMng.GameInfo.CardAllInfo[FateCardID];
                }
                catch (System.Collections.Generic.KeyNotFoundException) { }
            }
            return _fateCard;
        }
        set { _fateCard = value; }
    }
    private CardOrgAttr _fateCard;


    /// <summary>装备副当前宿命卡信息</summary>
    public CardOrgAttr SFateCard
    {
        get
        {
            if (_sFateCard == null)
            {
                try
                {
                    _sFateCard = GameDataMng.GameInfo.CardAllInfo[SFateCardID];
                }
                catch (System.Collections.Generic.KeyNotFoundException) { }
            }
            return _sFateCard;
        }
        set { _sFateCard = value; }
    }
    private CardOrgAttr _sFateCard;

    /// <summary>当前装备类型基本数据</summary>
    public EquipOrgAttr EquipOrgAttr
    {
        get
        {
            if (_equipOrgAttr == null)
            {
                try
                {
                    // The equipment table entry is cached once found; while the key is missing
                    // every read retries, but the error is logged only once per instance.
                    _equipOrgAttr = GameDataMng.GameInfo.Equip[EquipID];
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                    if (!isLogged)
                    {
                        MyDebug.LogError("Cannot contains equip key : " + EquipID);
                        isLogged = true;
                    }
                }
            }

            return _equipOrgAttr;
        }
    }
    private EquipOrgAttr _equipOrgAttr;
    private bool isLogged;

    /// <summary>装备名称（淬炼存在要跟着变化的需求，原始属性只做备份，不作为数据源）</summary>
    public string Name
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return string.Empty;
            }

            if (CuiLianNum > 0)
            {
                // The refine count is appended to the name; a base name X with CuiLianNum 3
                // becomes X+3.
                return EquipOrgAttr.Name + '+' + CuiLianNum;
            }
            else
            {
                return EquipOrgAttr.Name;
            }
        }
    }

    public string NameSX
    {
        get
        {
            // The name is shortened to at most 9 characters plus an ellipsis.
            return NameSXX(9);
        }
    }

    public string NameSXX(int length)
    {
        if (Name.Length > length)
        {
            // A 12-character name passed through NameSXX(9) returns its first 9 characters
            // followed by "...".
            return Name.Substring(0, length) + "...";
        }
        return Name;
    }

    /// <summary>装备图片</summary>
    public string Image
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return string.Empty;
            }

            return EquipOrgAttr.Image;
        }
    }

    /// <summary>装备颜色等级</summary>
    public int Grade
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            return EquipOrgAttr.Grade;
        }
    }

    /// <summary>装备类型（攻击，体力，防御）</summary>
    public int Type
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                // When the config is missing the type defaults to 1, so GetIndex maps the item to
                // slot 0.
                return 1;
            }

            return EquipOrgAttr.Type;
        }
    }

    /// <summary>声望</summary>
    public int Prestige
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            return EquipOrgAttr.Prestige;
        }
    }

    /// <summary>出售价格</summary>
    public int Price
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            return EquipOrgAttr.SalePrice;
        }
    }

    /// <summary>装备描述</summary>
    public string Descr
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return string.Empty;
            }

            return EquipOrgAttr.Descr;
        }
    }

    /// <summary>装备宿命卡描述</summary>
    public string FateRuleDesc
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return string.Empty;
            }

            return EquipOrgAttr.FateRuleDesc;
        }
    }

    /// <summary>装备宿命卡效果描述</summary>
    public string FateEffectDesc
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return string.Empty;
            }

            return EquipOrgAttr.FateEffectDesc;
        }
    }

    /// <summary>装备鉴定值的策划数值</summary>
    public int Identify
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            return EquipOrgAttr.Identify;
        }
    }

    /// <summary>装备攻击增长数值</summary>
    public double AttackGrowth
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }
            // Zero marks the growth as not yet computed, so a growth of genuinely zero is
            // recomputed on each read. Growth spreads the gap from level-1 to max value over
            // LevelCap-1 steps; Attack 100, AttackAll 1000 and LevelCap 10 give 900/9 = 100 per
            // level.
            if (Math.Abs(_attackGrowth) < 0.001f)
            {
                _attackGrowth = (EquipOrgAttr.AttackAll - EquipOrgAttr.Attack) / (EquipOrgAttr.LevelCap - 1);
            }

            return _attackGrowth;
        }
    }
    private double _attackGrowth;	

    /// <summary>装备体力增长数值</summary>
    public double HpGrowth
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }
            if (Math.Abs(_hpGrowth) < 0.001f)
            {
                // Same scheme as AttackGrowth, applied to HpAll and Hp.
                _hpGrowth = (EquipOrgAttr.HpAll - EquipOrgAttr.Hp) / (EquipOrgAttr.LevelCap - 1);
            }

            return _hpGrowth;
        }
    }
    private double _hpGrowth;

    /// <summary>装备防御值增长数值</summary>
    public double DefenseGrowth
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }
            if (Math.Abs(_defenseGrowth) < 0.001f)
            {
                // Same scheme as AttackGrowth, applied to DefenseAll and Defense.
                _defenseGrowth = (EquipOrgAttr.DefenseAll - EquipOrgAttr.Defense) / (EquipOrgAttr.LevelCap - 1);
            }

            return _defenseGrowth;
        }
    }
    private double _defenseGrowth;

    /// <summary>当前装备能达到的最大属性值</summary>
    public double AttributeMax
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0.0d;
            }

            // The max value is chosen by type: 1 attack, 2 hp, 3 defense; any other type gives 0.
            if (Type == 1)          // 攻击
            {
                return EquipOrgAttr.AttackAll;
            }
            else if (Type == 2)     // 体力
            {
                return EquipOrgAttr.HpAll;
            }
            else if (Type == 3)     // 防御
            {
                return EquipOrgAttr.DefenseAll;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>当前装备属性值</summary>
    public double Attribute
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0.0d;
            }

            // Base plus per-level growth, plus AttributeAdd, scaled by the refine percent and
            // truncated. Attack 100, growth 100 and Level 5 give 500; adding 20 gives 520; a 12
            // percent Addition gives 582.4, returned as 582. A type other than 1 to 3 starts from
            // 0.
            double result = 0.0d;
            if (Type == 1)          // 攻击
            {
                result = EquipOrgAttr.Attack + (Level - 1) * AttackGrowth;
            }
            else if (Type == 2)     // 体力
            {
                result = EquipOrgAttr.Hp + (Level - 1) * HpGrowth;
            }
            else if (Type == 3)     // 防御
            {
                result = EquipOrgAttr.Defense + (Level - 1) * DefenseGrowth;
            }

            result += AttributeAdd;
            result *= (1 + Addition / 100.0);
            return (int)result;
        }
    }

    /// <summary>
    /// 演磨石增加的潜质值
    /// </summary>
    private int PotentialItemAdd
    {
        get
        {
            // Each polishing stone adds the addQL configured for this item's Grade; addQL 2 and
            // YanMoNum 3 add 6. No entry for the grade adds 0.
            Dictionary<int, YanMoLimit> dict = GameDataMng.GameInfo.XiLianConfig.YanMoConfig;
            YanMoLimit yanMoLimit;
            if (dict != null && dict.TryGetValue(Grade, out yanMoLimit))
            {
                return yanMoLimit.addQL * YanMoNum;
            }
            return 0;
        }
    }

    /// <summary>潜质总的点数,基础+每级增长+演炼石次数</summary>
    private int PotentialTotal
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            // With Potential 10, PotentialGrowth 2, Level 4 and 6 from stones, the total is 10 +
            // 2*3 + 6 = 22.
            return EquipOrgAttr.Potential + EquipOrgAttr.PotentialGrowth * (Level - 1) + PotentialItemAdd;
        }
    }
 
    /// <summary>当前装备潜质</summary>
    public int Potential
    {
        // Points already spent are subtracted; a total of 22 with PotentialCost 5 leaves 17.
        get{ return PotentialTotal - PotentialCost; }
    }

    /// <summary>缺陷基础数值</summary>
    private int FlawBasic
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            // Base flaw plus FlawGrowth per level above 1; the current Flaw then subtracts
            // FlawCost.
            return EquipOrgAttr.Flaw + EquipOrgAttr.FlawGrowth * (Level - 1);
        }
    }

    /// <summary>当前装备缺陷</summary>
    public int Flaw
    {
        get{ return FlawBasic - FlawCost; }
    }

    /// <summary>装备次第一附加属性</summary>
    public int MinorAttr1
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                // MinorAttr1 defaults to 1 when the config is missing.
                return 1;
            }

            return EquipOrgAttr.MinorAttr1;
        }
    }

    /// <summary>装备次第一附加属性</summary>
    public int MinorAttrValue1
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }
            // The setter stores only a delta; the read adds config base and per-level growth.
            // Delta 5, base 20, growth 3 and Level 4 give 5 + 20 + 9 = 34.
            return _minorAttrValue1 + EquipOrgAttr.MinorAttrVal1 + EquipOrgAttr.MinorAttrValGrowth1 * (Level - 1);
        }
        set { _minorAttrValue1 = value; }

        
    }
    private int _minorAttrValue1;

    /// <summary>装备次第二附加属性</summary>
    public int MinorAttr2
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 1;
            }

            return EquipOrgAttr.MinorAttr2;
        }
    }

    /// <summary>装备次第二附加属性</summary>
    public int MinorAttrValue2
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }
            // Same composition as MinorAttrValue1: the stored delta plus config base plus growth
            // per level above 1.
            return _minorAttrValue2 + EquipOrgAttr.MinorAttrVal2 + EquipOrgAttr.MinorAttrValGrowth2 * (Level - 1);
        }
        set { _minorAttrValue2 = value; }
    }
    private int _minorAttrValue2;

    /// <summary>
    /// 当前装备洗炼的上限级数
    /// </summary>
    public int MaxXilianLevel
    {
        get
        {
            if (EquipOrgAttr == null)
            {
                return 0;
            }

            return EquipOrgAttr.MaxXilianLevel;
        }
    }

    private OneCardInfo _equipCardOld;
    /// <summary>
    /// 装备当前历史卡
    /// </summary>
    public OneCardInfo EquipCardOld
    {
        get
        {
            // Unlike EquipCard this ignores Site and resolves purely from CardOldID, swallowing a
            // missing key and retrying on later reads.
            if (_equipCardOld == null)
            {
                try
                {
                    _equipCardOld = GameDataMng.UserInfo.cards[CardOldID];
                }
                catch (System.Collections.Generic.KeyNotFoundException) { }
            }
            return _equipCardOld;
        }
    }

    /// <summary>
    /// 装备是否锁定
    /// </summary>
    public bool LockState
    {
        get
        {
            // Only the value 1 counts as locked; any other value is unlocked.
            return Locked == 1;
        }
    }
    /// <summary>
    /// 装备锁定状态
    /// </summary>
    public int Locked = 0;

    /// <summary>
    /// 简易检查，只检查ID
    /// </summary>
    public bool CheckFateCard(OneCardInfo cardInfo)
    {
        if (FateCard != null && cardInfo != null)
        {
            // ComN is capped at 4 and removes 200 from the card's original ID per step before
            // comparing with the fate card ID. OrgCardID 1405 with ComN 2 gives 1005; ComN 6 is
            // treated as 4 and subtracts 800.
            int comN = Math.Min(cardInfo.ComN, 4);
            if (cardInfo.OrgCardID - 200 * comN == FateCard.ID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否允许强化
    /// </summary>
    public bool CanUpgrade()
    {
        // Upgrading stays allowed while Level is below the equipment table's LevelCap.
        return Level < EquipOrgAttr.LevelCap;
    }

    public static int GetIndex(int type)
    {
        // This maps equip type to a card's Equips slot: type 1 goes to slot 0, type 2 to slot 2,
        // and type 3 or any other value to slot 1.
        if (type == 1)
        {
            return 0;
        }
        else if (type == 2)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// 是否允许洗炼
    /// </summary>
    public bool CanXiLian()
    {
        // MaxXilianLevel is 0 when the config is missing, so refining is then refused for any
        // non-negative XiLianLevel.
        return XiLianLevel < MaxXilianLevel;
    }

    public override bool Equals(object obj)
    {
        // Equality uses ID alone; two copies with different levels or owners still compare equal.
        OneEquipInfo info = (OneEquipInfo)obj;
        return info.ID == ID;
    }

    /// <summary>
    /// True while the item can still be refined (awakened): below the cap of 10 refines.
    /// </summary>
    public bool CanBeAwaked()
    {
        return CuiLianNum < 10;
    }
}
