public partial class MLString
{
	/// <summary>
	/// Backing field for HaoYouList. It stays null until the first read of that property fills it,
	/// and after that the same array is returned on every read.
	/// </summary>
	public static string[] haoYouList;
	/// <summary>
	/// Backing field for MoShenRenList, filled on first read. The field is public, so assigning
	/// null to it makes the next read of MoShenRenList build a fresh array from whatever the string
	/// properties return at that moment.
	/// </summary>
	public static string[] moShenRenList;
	/// <summary>
	/// Backing field for VipList. It follows the same build-once rule: while it is non-null, the
	/// property returns it unchanged.
	/// </summary>
	public static string[] vipList;
	/// <summary>
	/// Backing field for EquipEffectList, built once by its property on first read.
	/// </summary>
	public static string[] equipEffectList;
	/// <summary>
	/// Backing field for JiangLiList. The casing differs from the property (jiangli against
	/// JiangLi), but the only link between the two is the property body.
	/// </summary>
	public static string[] jiangliList;
	/// <summary>
	/// Backing field for BaoHuList. Its three non-empty entries come from the BH_BaoHu_Tip
	/// properties further down in this class.
	/// </summary>
	public static string[] baohuList;
	/// <summary>
	/// Backing field for JunShiZhuYanList, built once on first read.
	/// </summary>
	public static string[] junshiZhuyanList;
	/// <summary>
	/// Backing field for JunShiJinNangList. Note the capital N in JinNang here and the lower-case n
	/// in the description field below; they are two separate fields.
	/// </summary>
	public static string[] junshiJinNangList;
	/// <summary>
	/// Backing field for JunShiJinNangDescList. Its name is spelled Jinnang, unlike the field
	/// above, so a reset must use this exact name.
	/// </summary>
	public static string[] junshiJinnangDescList;
	/// <summary>
	/// Backing field for PvpList, built once on first read.
	/// </summary>
	public static string[] pvpList;
	/// <summary>
	/// Backing field for XunLianList, built once on first read.
	/// </summary>
	public static string[] xunlianList;

    /// <summary>
    /// Unlike the fields above, this one is set to null explicitly. The effect is the same as the
    /// default, and its property uses the same lazy build.
    /// </summary>
    public static string[] zhanYouDuList = null;
    /// <summary>
    /// Six entries with no empty first slot, so the array is zero-based: index 0 is ZHAN_YOU_DU_1
    /// and index n gives ZHAN_YOU_DU_(n+1). Index 6 or higher throws IndexOutOfRangeException. A
    /// caller that passes a 1-based number gets the next entry instead.
    /// </summary>
    public static string[] ZhanYouDuList
    {
        get
        {
            // This null check is the only thing deciding whether to build. Once the field holds an
            // array it is never rebuilt, so the strings captured on the first read stay in use
            // until the field is set back to null.
            if (zhanYouDuList == null)
            {
                // Each element is read through its own property at this moment, so the first
                // access makes six GetStr lookups and later accesses make none.
                zhanYouDuList = new string[] { ZHAN_YOU_DU_1,ZHAN_YOU_DU_2,ZHAN_YOU_DU_3,ZHAN_YOU_DU_4,ZHAN_YOU_DU_5,ZHAN_YOU_DU_6 };
            }
            // The same array instance is returned every time, so a caller that writes into an
            // element changes what every later reader of this list sees.
            return zhanYouDuList;
        }
    }

    /// <summary>
    /// Fourteen entries with string.Empty at index 0, so the index matches the name suffix:
    /// HaoYouList[3] is FRIEND_EVENT_INFOARR_3 and the highest valid index is 13.
    /// </summary>
    public static string[] HaoYouList
    {
        get
        {
            if (haoYouList == null)
			{
				// The leading string.Empty is a positional filler that puts the real entries at
				// 1-based positions. Removing it would make every existing index read the
				// following entry and would drop the last valid index to 12.
				haoYouList = new string[] { string.Empty, FRIEND_EVENT_INFOARR_1, FRIEND_EVENT_INFOARR_2, FRIEND_EVENT_INFOARR_3, FRIEND_EVENT_INFOARR_4, FRIEND_EVENT_INFOARR_5, FRIEND_EVENT_INFOARR_6, FRIEND_EVENT_INFOARR_7, FRIEND_EVENT_INFOARR_8, FRIEND_EVENT_INFOARR_9,FRIEND_EVENT_INFOARR_10,FRIEND_EVENT_INFOARR_11,FRIEND_EVENT_INFOARR_12,FRIEND_EVENT_INFOARR_13 };
			}
			return haoYouList;
        }
    }

    /// <summary>
    /// Seven entries. Index 0 is empty and indices 1 to 6 map to STRANGEREVENT_HUA_1 to
    /// STRANGEREVENT_HUA_6, so reading index 7 throws.
    /// </summary>
    public static string[] MoShenRenList
    {
        get
        {
            if (moShenRenList == null)
			{
				// The entry order fixes the index each string is found at. New entries keep
				// earlier positions only if they are appended at the end.
				moShenRenList = new string[] { string.Empty, STRANGEREVENT_HUA_1, STRANGEREVENT_HUA_2, STRANGEREVENT_HUA_3, STRANGEREVENT_HUA_4, STRANGEREVENT_HUA_5, STRANGEREVENT_HUA_6 };
			}
			return moShenRenList;
        }
    }

    /// <summary>
    /// Thirteen entries with an empty string at index 0: VipList[1] is VIP_TEQUAN_1 and VipList[12]
    /// is VIP_TEQUAN_12. Reading index 0 gives an empty string rather than an error.
    /// </summary>
    public static string[] VipList
    {
        get
        {
            if (vipList == null)
			{
				// Inserting an entry anywhere but the end would shift every later entry by one
				// position for callers that index by number.
				vipList = new string[] { string.Empty, VIP_TEQUAN_1, VIP_TEQUAN_2, VIP_TEQUAN_3, VIP_TEQUAN_4, VIP_TEQUAN_5, VIP_TEQUAN_6, VIP_TEQUAN_7, VIP_TEQUAN_8, VIP_TEQUAN_9, VIP_TEQUAN_10, VIP_TEQUAN_11, VIP_TEQUAN_12 };
			}
			return vipList;
        }
    }

    /// <summary>
    /// Six entries. Indices 1 to 5 map to EFFECT_LEVEL_STR_1 to EFFECT_LEVEL_STR_5, and index 0
    /// yields string.Empty.
    /// </summary>
    public static string[] EquipEffectList
	{
		get
		{
			if (equipEffectList == null)
			{
				equipEffectList = new string[] { string.Empty, EFFECT_LEVEL_STR_1, EFFECT_LEVEL_STR_2, EFFECT_LEVEL_STR_3, EFFECT_LEVEL_STR_4, EFFECT_LEVEL_STR_5 };
			}
			return equipEffectList;
		}
	}

    /// <summary>
    /// Nine entries, zero-based so that the index equals the suffix for 0 to 3 and 6 to 8. For
    /// example, JiangLiList[6] is JiangLi_6, while JiangLiList[4] and JiangLiList[5] give empty
    /// strings.
    /// </summary>
    public static string[] JiangLiList
    {
        get
        {
            if (jiangliList == null)
            {
                // The two string.Empty values hold positions 4 and 5. Dropping them would move
                // JiangLi_6 to JiangLi_8 down to indices 4 to 6 and shorten the array to seven
                // entries.
                jiangliList = new string[] { JiangLi_0, JiangLi_1, JiangLi_2, JiangLi_3,string.Empty,string.Empty,JiangLi_6,JiangLi_7,JiangLi_8 };
            }
            return jiangliList;
        }
    }

    /// <summary>
    /// Four entries. Index 0 is empty and indices 1 to 3 are BH_BaoHu_Tip_1 to BH_BaoHu_Tip_3 from
    /// this class.
    /// </summary>
    public static string[] BaoHuList
    {
        get
        {
            if (baohuList == null)
            {
                // These three reads happen only when the array is built, so the tips are fixed at
                // the values returned on the first read of BaoHuList.
                baohuList = new string[] { string.Empty, BH_BaoHu_Tip_1, BH_BaoHu_Tip_2, BH_BaoHu_Tip_3 };
            }
            return baohuList;
        }
    }

    /// <summary>
    /// Eleven entries, zero-based, so JunShiZhuYanList[n] is JUN_SHI_ZHU_YAN_n for n from 0 to 10.
    /// Index 11 throws.
    /// </summary>
    public static string[] JunShiZhuYanList
    {
        get
        {
            if (junshiZhuyanList == null)
            {
                junshiZhuyanList = new string[] { JUN_SHI_ZHU_YAN_0, JUN_SHI_ZHU_YAN_1, JUN_SHI_ZHU_YAN_2, JUN_SHI_ZHU_YAN_3, JUN_SHI_ZHU_YAN_4, JUN_SHI_ZHU_YAN_5, JUN_SHI_ZHU_YAN_6, JUN_SHI_ZHU_YAN_7, JUN_SHI_ZHU_YAN_8, JUN_SHI_ZHU_YAN_9, JUN_SHI_ZHU_YAN_10 };
            }
            return junshiZhuyanList;
        }
    }

    /// <summary>
    /// Six entries, zero-based, so index n is JUN_SHI_JIN_NANG_n for n from 0 to 5.
    /// </summary>
    public static string[] JunShiJinNangList
    {
        get
        {
            if (junshiJinNangList == null)
            {
                junshiJinNangList = new string[] { JUN_SHI_JIN_NANG_0, JUN_SHI_JIN_NANG_1, JUN_SHI_JIN_NANG_2, JUN_SHI_JIN_NANG_3, JUN_SHI_JIN_NANG_4, JUN_SHI_JIN_NANG_5 };
            }
            return junshiJinNangList;
        }
    }

    /// <summary>
    /// Six entries, the same length as JunShiJinNangList. Indices 0 and 1 are empty, and indices 2
    /// to 5 map to JUN_SHI_JIN_NANG_Desc_2 to JUN_SHI_JIN_NANG_Desc_5. The same index in both lists
    /// therefore gives entries with matching suffixes, but no description text for 0 and 1.
    /// </summary>
    public static string[] JunShiJinNangDescList
    {
        get
        {
            if (junshiJinnangDescList == null)
            {
                // Keep this array six entries long and in step with JunShiJinNangList. A shift
                // here would pair each suffix-matched entry with the wrong one.
                junshiJinnangDescList = new string[] { string.Empty,string.Empty, JUN_SHI_JIN_NANG_Desc_2, JUN_SHI_JIN_NANG_Desc_3, JUN_SHI_JIN_NANG_Desc_4, JUN_SHI_JIN_NANG_Desc_5 };
            }
            return junshiJinnangDescList;
        }
    }

    /// <summary>
    /// Four entries, zero-based: index n is PVP_MeiRi_n for n from 0 to 3, and index 4 throws.
    /// </summary>
    public static string[] PvpList
    {
        get
        {
            if (pvpList == null)
            {
                pvpList = new string[] { PVP_MeiRi_0, PVP_MeiRi_1, PVP_MeiRi_2, PVP_MeiRi_3 };
            }
            return pvpList;
        }
    }

    /// <summary>
    /// Six entries with an empty slot at 0. Indices 1 to 5 map to WUJIANG_XUNLIAN_INFO1 to
    /// WUJIANG_XUNLIAN_INFO5, whose names have no underscore before the digit.
    /// </summary>
    public static string[] XunLianList
    {
        get
        {
            if (xunlianList == null)
            {
                xunlianList = new string[] { string.Empty, WUJIANG_XUNLIAN_INFO1, WUJIANG_XUNLIAN_INFO2, WUJIANG_XUNLIAN_INFO3, WUJIANG_XUNLIAN_INFO4, WUJIANG_XUNLIAN_INFO5 };
            }
            return xunlianList;
        }
    }

	/// <summary>
	/// Every string property from here to the end has one shape: the same MLAttribute arguments and
	/// a getter that passes a literal key, equal to the property's own name, to edStr.Inst.GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _biaoti10
	{
		// The getter caches nothing. Each read does a fresh lookup, so unlike the arrays above,
		// these values follow whatever GetStr returns at the time of the read.
		get
		{
			// The key is a string literal, so renaming the property does not rename the key. Both
			// must change together to keep the key and the property name matching.
			return edStr.Inst.GetStr("_biaoti10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _biaoti11
	{
		get
		{
			return edStr.Inst.GetStr("_biaoti11");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _ChuangGuan_Page
	{
		get
		{
			return edStr.Inst.GetStr("_ChuangGuan_Page");
		}
	}

	/// <summary>
	/// The key keeps the property's lower-case spelling exactly, since the literal is copied from
	/// the name.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _cuilian_tip
	{
		get
		{
			return edStr.Inst.GetStr("_cuilian_tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _JunTuan_email
	{
		get
		{
			return edStr.Inst.GetStr("_JunTuan_email");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _JunTuan_LiuYan
	{
		get
		{
			return edStr.Inst.GetStr("_JunTuan_LiuYan");
		}
	}

	/// <summary>
	/// A separate key from _JunTuan_LiuYan that differs only by the trailing 0. Each makes its own
	/// lookup.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _JunTuan_LiuYan0
	{
		get
		{
			return edStr.Inst.GetStr("_JunTuan_LiuYan0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _JunTuan_NeiZheng
	{
		get
		{
			return edStr.Inst.GetStr("_JunTuan_NeiZheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _MeiRiTask_Page
	{
		get
		{
			return edStr.Inst.GetStr("_MeiRiTask_Page");
		}
	}

	/// <summary>
	/// Each of the _..._Page properties makes its own independent lookup; nothing here joins or
	/// formats them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _QianDao_Page
	{
		get
		{
			return edStr.Inst.GetStr("_QianDao_Page");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _TuanZhang_BianGeng
	{
		get
		{
			return edStr.Inst.GetStr("_TuanZhang_BianGeng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _TuanZhang_Content
	{
		get
		{
			return edStr.Inst.GetStr("_TuanZhang_Content");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _VIP
	{
		get
		{
			return edStr.Inst.GetStr("_VIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string _YaoQiangMa_Page
	{
		get
		{
			return edStr.Inst.GetStr("_YaoQiangMa_Page");
		}
	}

	/// <summary>
	/// Like every getter below, this returns the GetStr result as-is, without trimming, fallback or
	/// null check in this class.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ABIMessage
	{
		get
		{
			return edStr.Inst.GetStr("ABIMessage");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Account_Input
	{
		get
		{
			return edStr.Inst.GetStr("Account_Input");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Account_Login
	{
		get
		{
			return edStr.Inst.GetStr("Account_Login");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Account_Name
	{
		get
		{
			return edStr.Inst.GetStr("Account_Name");
		}
	}

	/// <summary>
	/// The actNTextM family: act1, act4, act5 and act6 each have Text0 to Text2 here, while act2
	/// and act3 have only Text0 and Text1. They are plain properties, not an array, so an index
	/// cannot select among them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act1Text0
	{
		get
		{
			return edStr.Inst.GetStr("act1Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act1Text1
	{
		get
		{
			return edStr.Inst.GetStr("act1Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act1Text2
	{
		get
		{
			return edStr.Inst.GetStr("act1Text2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act2Text0
	{
		get
		{
			return edStr.Inst.GetStr("act2Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act2Text1
	{
		get
		{
			return edStr.Inst.GetStr("act2Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act3Text0
	{
		get
		{
			return edStr.Inst.GetStr("act3Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act3Text1
	{
		get
		{
			return edStr.Inst.GetStr("act3Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act4Text0
	{
		get
		{
			return edStr.Inst.GetStr("act4Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act4Text1
	{
		get
		{
			return edStr.Inst.GetStr("act4Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act4Text2
	{
		get
		{
			return edStr.Inst.GetStr("act4Text2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act5Text0
	{
		get
		{
			return edStr.Inst.GetStr("act5Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act5Text1
	{
		get
		{
			return edStr.Inst.GetStr("act5Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act5Text2
	{
		get
		{
			return edStr.Inst.GetStr("act5Text2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act6Text0
	{
		get
		{
			return edStr.Inst.GetStr("act6Text0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act6Text1
	{
		get
		{
			return edStr.Inst.GetStr("act6Text1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string act6Text2
	{
		get
		{
			return edStr.Inst.GetStr("act6Text2");
		}
	}

	/// <summary>
	/// Casing in this group is mixed (ACTIVITY_EXPLAIN beside Activity_Notice). Each key matches
	/// its property name character for character.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ACTIVITY_EXPLAIN
	{
		get
		{
			return edStr.Inst.GetStr("ACTIVITY_EXPLAIN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ACTIVITY_LOGIN_TIAN
	{
		get
		{
			return edStr.Inst.GetStr("ACTIVITY_LOGIN_TIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Activity_Notice
	{
		get
		{
			return edStr.Inst.GetStr("Activity_Notice");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ACTIVITY_TIME
	{
		get
		{
			return edStr.Inst.GetStr("ACTIVITY_TIME");
		}
	}

	/// <summary>
	/// A separate key from ACTIVITY_TIME. The two are looked up independently.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ACTIVITY_TIME_NOLIMITE
	{
		get
		{
			return edStr.Inst.GetStr("ACTIVITY_TIME_NOLIMITE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ADD_CHALLENGE_NUM
	{
		get
		{
			return edStr.Inst.GetStr("ADD_CHALLENGE_NUM");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string After_CuiLian
	{
		get
		{
			return edStr.Inst.GetStr("After_CuiLian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string After_JueXing
	{
		get
		{
			return edStr.Inst.GetStr("After_JueXing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AGAINCHONGZHI
	{
		get
		{
			return edStr.Inst.GetStr("AGAINCHONGZHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AlertAction
	{
		get
		{
			return edStr.Inst.GetStr("AlertAction");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AMBUSH_COOLING
	{
		get
		{
			return edStr.Inst.GetStr("AMBUSH_COOLING");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AN_DENG_JI_PAI_XU
	{
		get
		{
			return edStr.Inst.GetStr("AN_DENG_JI_PAI_XU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AN_PIN_ZHI_PAI_XU
	{
		get
		{
			return edStr.Inst.GetStr("AN_PIN_ZHI_PAI_XU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AN_WEI_WANG_PAI_XU
	{
		get
		{
			return edStr.Inst.GetStr("AN_WEI_WANG_PAI_XU");
		}
	}

	/// <summary>
	/// AppName and its suffixed variants are separate keys. None of these getters chooses among
	/// them; each returns only its own key's string.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppName
	{
		get
		{
			return edStr.Inst.GetStr("AppName");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppName_TH
	{
		get
		{
			return edStr.Inst.GetStr("AppName_TH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppNameGaoQ
	{
		get
		{
			return edStr.Inst.GetStr("AppNameGaoQ");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppNamePelleVan
	{
		get
		{
			return edStr.Inst.GetStr("AppNamePelleVan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppNameQXTX
	{
		get
		{
			return edStr.Inst.GetStr("AppNameQXTX");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AppraiseDesc
	{
		get
		{
			return edStr.Inst.GetStr("AppraiseDesc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Area_Num
	{
		get
		{
			return edStr.Inst.GetStr("Area_Num");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaCD
	{
		get
		{
			return edStr.Inst.GetStr("ArenaCD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaHistoryEmpty
	{
		get
		{
			return edStr.Inst.GetStr("ArenaHistoryEmpty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaInvite_Lack
	{
		get
		{
			return edStr.Inst.GetStr("ArenaInvite_Lack");
		}
	}

	/// <summary>
	/// ArenaRank, ArenaRank2 and ArenaRank3 are three independent lookups with no shared array, so
	/// adding another means adding another property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaRank
	{
		get
		{
			return edStr.Inst.GetStr("ArenaRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaRank2
	{
		get
		{
			return edStr.Inst.GetStr("ArenaRank2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaRank3
	{
		get
		{
			return edStr.Inst.GetStr("ArenaRank3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaScore
	{
		get
		{
			return edStr.Inst.GetStr("ArenaScore");
		}
	}

	/// <summary>
	/// The ArenaTalent properties each read their own key on every access. None of them depends on
	/// another.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentCond
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentCond");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentCost
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentCost");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentFull
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentFull");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentLackOfScore
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentLackOfScore");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentLevel
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTalentNeed
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTalentNeed");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ArenaTimeLeft
	{
		get
		{
			return edStr.Inst.GetStr("ArenaTimeLeft");
		}
	}

	/// <summary>
	/// Each of these properties returns whatever GetStr gives for its own key; no text is built or
	/// combined in this class.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Attack_0
	{
		get
		{
			return edStr.Inst.GetStr("Attack_0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ATTACK_BEI
	{
		get
		{
			return edStr.Inst.GetStr("ATTACK_BEI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ATTACK_MAX
	{
		get
		{
			return edStr.Inst.GetStr("ATTACK_MAX");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string AWARD_TIME
	{
		get
		{
			return edStr.Inst.GetStr("AWARD_TIME");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BaHaMuTe
	{
		get
		{
			return edStr.Inst.GetStr("BaHaMuTe");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BaHaMuTe_Tip
	{
		get
		{
			return edStr.Inst.GetStr("BaHaMuTe_Tip");
		}
	}

	/// <summary>
	/// Returned exactly like the other entries: one lookup by key, with no checking or shaping of
	/// the result in this class.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BaHaMuTe_URL
	{
		get
		{
			return edStr.Inst.GetStr("BaHaMuTe_URL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BANG_DING_WEI_BO
	{
		get
		{
			return edStr.Inst.GetStr("BANG_DING_WEI_BO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_CHOU
	{
		get
		{
			return edStr.Inst.GetStr("BAO_CHOU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_GAO
	{
		get
		{
			return edStr.Inst.GetStr("BAO_GAO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_GUO
	{
		get
		{
			return edStr.Inst.GetStr("BAO_GUO");
		}
	}

	/// <summary>
	/// Only grades 2 and 3 have properties in this group.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_HAN_GRADE_2
	{
		get
		{
			return edStr.Inst.GetStr("BAO_HAN_GRADE_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_HAN_GRADE_3
	{
		get
		{
			return edStr.Inst.GetStr("BAO_HAN_GRADE_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_JI
	{
		get
		{
			return edStr.Inst.GetStr("BAO_JI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_WU
	{
		get
		{
			return edStr.Inst.GetStr("BAO_WU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_WU_LAN
	{
		get
		{
			return edStr.Inst.GetStr("BAO_WU_LAN");
		}
	}

	/// <summary>
	/// BAO_WU_SHENG_MING and BAO_WU_SHENG_MING_2 are distinct keys and are looked up separately.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_WU_SHENG_MING
	{
		get
		{
			return edStr.Inst.GetStr("BAO_WU_SHENG_MING");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BAO_WU_SHENG_MING_2
	{
		get
		{
			return edStr.Inst.GetStr("BAO_WU_SHENG_MING_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Battle_Again
	{
		get
		{
			return edStr.Inst.GetStr("Battle_Again");
		}
	}

	/// <summary>
	/// Battle_Message1 to Battle_Message3 are separate properties rather than a list, so a numbered
	/// choice among them has to be made by the caller.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Battle_Message1
	{
		get
		{
			return edStr.Inst.GetStr("Battle_Message1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Battle_Message2
	{
		get
		{
			return edStr.Inst.GetStr("Battle_Message2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Battle_Message3
	{
		get
		{
			return edStr.Inst.GetStr("Battle_Message3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Battle_Over10LvSkip
	{
		get
		{
			return edStr.Inst.GetStr("Battle_Over10LvSkip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Before_CuiLian
	{
		get
		{
			return edStr.Inst.GetStr("Before_CuiLian");
		}
	}

	/// <summary>
	/// Spelled Juexing, while After_JueXing above uses a capital X. Because each key copies its
	/// property name, the two keys are not spelled alike either.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Before_Juexing
	{
		get
		{
			return edStr.Inst.GetStr("Before_Juexing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BEN_ZHOU_BOSS
	{
		get
		{
			return edStr.Inst.GetStr("BEN_ZHOU_BOSS");
		}
	}

	/// <summary>
	/// BH_BaoHu_Tip_1 to BH_BaoHu_Tip_3 are read by BaoHuList when it builds. Read directly, they
	/// look up on every access; through BaoHuList, they give the value captured when that array was
	/// built.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_BaoHu_Tip_1
	{
		get
		{
			return edStr.Inst.GetStr("BH_BaoHu_Tip_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_BaoHu_Tip_2
	{
		get
		{
			return edStr.Inst.GetStr("BH_BaoHu_Tip_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_BaoHu_Tip_3
	{
		get
		{
			return edStr.Inst.GetStr("BH_BaoHu_Tip_3");
		}
	}

	/// <summary>
	/// The BH_Btn, BH_State and BH_Tip properties form parallel name families (Already, Defeated,
	/// Coming, Finish). Each is still a separate key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Btn_Already
	{
		get
		{
			return edStr.Inst.GetStr("BH_Btn_Already");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Btn_Defeated
	{
		get
		{
			return edStr.Inst.GetStr("BH_Btn_Defeated");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_PanelTip
	{
		get
		{
			return edStr.Inst.GetStr("BH_PanelTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_State_Coming
	{
		get
		{
			return edStr.Inst.GetStr("BH_State_Coming");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_State_Finish
	{
		get
		{
			return edStr.Inst.GetStr("BH_State_Finish");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Tip
	{
		get
		{
			return edStr.Inst.GetStr("BH_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Tip_Already
	{
		get
		{
			return edStr.Inst.GetStr("BH_Tip_Already");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Tip_Coming
	{
		get
		{
			return edStr.Inst.GetStr("BH_Tip_Coming");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Tip_Defeated
	{
		get
		{
			return edStr.Inst.GetStr("BH_Tip_Defeated");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Tip_Finish
	{
		get
		{
			return edStr.Inst.GetStr("BH_Tip_Finish");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_Title
	{
		get
		{
			return edStr.Inst.GetStr("BH_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BH_YiBaoHu
	{
		get
		{
			return edStr.Inst.GetStr("BH_YiBaoHu");
		}
	}

	/// <summary>
	/// The BigBoss properties from here to the end are independent lookups. They share only the
	/// naming prefix.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Attack
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Attack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_AttackInCd_Tip
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_AttackInCd_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_JoinIn
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_JoinIn");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_Mine
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_Mine");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_Relive
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_Relive");
		}
	}

	/// <summary>
	/// TimeFormat and TimeTomFormat are separate keys. Whatever text they return is passed back
	/// unchanged, and no formatting is applied here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_TimeFormat
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_TimeFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Battle_TimeTomFormat
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Battle_TimeTomFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_BattleEffect
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_BattleEffect");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_Defeated
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_Defeated");
		}
	}

	/// <summary>
	/// Last property in this class. It has the same attribute and lookup shape as all the others,
	/// so a new string is added by copying this block with a matching name and key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string BigBoss_End
	{
		get
		{
			return edStr.Inst.GetStr("BigBoss_End");
		}
	}
}
