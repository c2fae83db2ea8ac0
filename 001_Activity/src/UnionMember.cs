/// <summary>
/// Describes one union member and works out what that member may do. PLevel selects a position
/// record from the union config, and each Can property asks whether that position's permission
/// table holds the matching PType value. Prayer level likewise selects a prayer config, which
/// CheckPrayCost compares with the user's gold or yuanbao. Cached lookups are cleared when their
/// level changes, and missing config entries come back as null.
/// </summary>
public class UnionMember : UnionPermission
{
	/// <summary>
	/// Each value is matched against the values stored in a position's Permission dictionary by
	/// CheckPosition.
	/// </summary>
	public enum PType
	{
		None,
		Dismiss,
		Promise,
		SendMessage,
		UpgradeUnion,
		ReMission,
		DeclareBattle,
		AllocateAward,
		Appoint,
		Quit,
		DissolveUnion,
		Demise
	}

	public enum PostType
	{
		None,
		Chief,
		Vice,
		Adviser,
		Captaincy,
		Counselor,
		General,
		Guarder,
		God,
		Godness,
		/// <summary>
		/// Normal is fixed at 20, which leaves a gap after Godness (9).
		/// </summary>
		Normal = 20
	}

	public int ID;

	public int UnionID;

	public string NickName;

	public int ArenaRank;

	public int OfflineTime;

	public System.Collections.Generic.Dictionary<int, UnionIdioMission> IdioMission;

	public int ReMissionTimes;

	private int prayerLevel;

	public int PrayerLeft;

	private int pLevel;

	public int UnionScore;

	public int Soul;

	public int PeriodPoint;

	public int BuyPoint;

	public int MainCard;

	private OneCardInfo cardInfo;

	public int Level;

	public int Medal;

	public int BuyZiZhong;

	public int Vip;

	private UnionPositionInfo position;

	private UnionPrayerInfo prayerInfo;

	private CountdownTimer quitCD = new CountdownTimer();

	private CountdownTimer cityRewardCD = new CountdownTimer();

	public int PrayerLevel
	{
		get
		{
			return prayerLevel;
		}
		set
		{
			prayerLevel = value;
			// Clears the cached prayer config so PrayerInfo looks it up for the new level.
			prayerInfo = null;
		}
	}

	public int QuitCD
	{
		get
		{
			return (int)quitCD.Seconds;
		}
		set
		{
			quitCD.Seconds = value;
		}
	}

	public int CityRewardCD
	{
		get
		{
			return (int)cityRewardCD.Seconds;
		}
		set
		{
			cityRewardCD.Seconds = value;
		}
	}

	public int PLevel
	{
		get
		{
			return pLevel;
		}
		set
		{
			pLevel = value;
			// Clears the cached position so the permission checks use the new level.
			position = null;
		}
	}

	public OneCardInfo CardInfo
	{
		get
		{
			try
			{
				// On a failed lookup, cardInfo stays null and the getter returns null. Every later
				// read then retries the lookup and logs again.
				if (cardInfo == null)
				{
					cardInfo = GameInfoHelp.GetOneCardInfo(MainCard);
				}
			}
			catch (System.Collections.Generic.KeyNotFoundException)
			{
				MyDebug.LogError(string.Format("Cannot find card by ID {0}", MainCard));
			}
			return cardInfo;
		}
	}

	public UnionPositionInfo Position
	{
		get
		{
			// A null result from GetPosition is not cached, so an unknown level is looked up again
			// on every read.
			return position ?? (position = GetPosition(pLevel));
		}
	}

	public UnionPrayerInfo PrayerInfo
	{
		get
		{
			if (prayerInfo == null)
			{
				// A level with no prayer config leaves prayerInfo null.
				GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig.TryGetValue(prayerLevel, out prayerInfo);
			}
			return prayerInfo;
		}
	}

	// Opening the war shield is a war action, which the declare-battle right covers.
	public virtual bool CanOpenShield()
	{
		return CanDeclareBattle;
	}

	public virtual bool CanDismiss
	{
		get
		{
			return CheckPosition(PType.Dismiss);
		}
	}

	public virtual bool CanPromise
	{
		get
		{
			return CheckPosition(PType.Promise);
		}
	}

	public virtual bool CanSendMessage
	{
		get
		{
			return CheckPosition(PType.SendMessage);
		}
	}

	public virtual bool CanUpgradeUnion
	{
		get
		{
			return CheckPosition(PType.UpgradeUnion);
		}
	}

	public virtual bool CanReMission
	{
		get
		{
			return CheckPosition(PType.ReMission);
		}
	}

	public virtual bool CanDeclareBattle
	{
		get
		{
			return CheckPosition(PType.DeclareBattle);
		}
	}

	public virtual bool CanAllocateAward
	{
		get
		{
			return CheckPosition(PType.AllocateAward);
		}
	}

	public virtual bool CanAppoint
	{
		get
		{
			return CheckPosition(PType.Appoint);
		}
	}

	public virtual bool CanQuit
	{
		get
		{
			return CheckPosition(PType.Quit);
		}
	}

	public virtual bool CanDissolveUnion
	{
		get
		{
			return CheckPosition(PType.DissolveUnion);
		}
	}

	public virtual bool CanDemise
	{
		get
		{
			return CheckPosition(PType.Demise);
		}
	}

	public bool CheckPrayCost()
	{
		if (PrayerInfo == null)
		{
			return false;
		}
		// A CostType of 1 charges gold; any other type charges yuanbao. An unknown prayer level
		// returns false.
		if (PrayerInfo.CostType == 1)
		{
			return GameDataMng.UserInfo.Gold >= PrayerInfo.Cost;
		}
		return GameDataMng.UserInfo.YuanBao >= PrayerInfo.Cost;
	}

	public bool CheckPosition(PType key)
	{
		if (Position == null || Position.Permission == null)
		{
			return false;
		}
		// Searches values rather than keys, so the keys of the permission table do not matter. For
		// example, Permission {1: 6} makes CanDeclareBattle true because DeclareBattle is 6.
		return Position.Permission.ContainsValue((int)key);
	}

	public static UnionPositionInfo GetPosition(int pLevel)
	{
		try
		{
			return GameDataMng.GameInfo.UnionConfig.UnionPosition[pLevel];
		}
		catch (System.Collections.Generic.KeyNotFoundException)
		{
			return null;
		}
	}
}
