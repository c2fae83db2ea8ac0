/// <summary>
/// Holds a union's data as the client sees it, with values derived from the union config: member
/// cap, experience needed, next-level preview and war-time checks. Level and Group invalidate the
/// caches built from them. The war countdown lives in a timer shared through GameDataMng, so it is
/// not stored per instance. A missing member record is replaced by a default one instead of
/// returning null.
/// </summary>
public class UnionInfo
{
	public int ID;

	public int Icon;

	public int CreateUID;

	public int MainCard;

	public int CreateTime;

	public int ViceChairmanUID;

	public string Name;

	public int Rank;

	public int AutoAdmit = 1;

	public int TransStage = 1;

	private int _level;

	public string ChairmanName;

	public string Notice;

	public string Introduce;

	public string JunTuan_email;

	public int MemberNum;

	public int Applyed;

	public int ReMissionTimes;

	public int IndividualDevote;

	public int CommonDevote;

	public int Exp;

	private UnionInfo _nextLevelInfo;

	private UnionMember _unionMember;

	public int YunLiang;

	public int UnionZiZhong;

	public int ZiZhongRank;

	public System.Collections.Generic.Dictionary<int, int> ZiZhongGetCond;

	public int StrongholdNum;

	public int IsBoss;

	public int Hunshi1;

	public int Hunshi2;

	public int Round;

	public int MaxRound;

	public int WarStreak;

	public int VictoryPoint;

	public int LastCheckTime;

	public int Bomb;

	private bool _isWarin;

	private int group;

	public System.Collections.Generic.Dictionary<int, UnionCityInfo> Citys;

	public int Level
	{
		get
		{
			return _level;
		}
		set
		{
			_level = value;
			// The next-level preview is built from Level, so a new level discards it.
			_nextLevelInfo = null;
		}
	}

	public int MemberNumMax
	{
		get
		{
			int value = default(int);
			// TryGetValue leaves value at 0 when the config has no entry for this level, so an
			// unknown level reports a cap of 0.
			GameDataMng.GameInfo.UnionConfig.NumConfig.TryGetValue(_level, out value);
			return value;
		}
	}

	public string MemberShowStr
	{
		get
		{
			return string.Format("{0}/{1}", MemberNum, MemberNumMax);
		}
	}

	public int TotalDevote
	{
		get
		{
			return IndividualDevote + CommonDevote;
		}
	}

	public int ExpNeeded
	{
		get
		{
			int value = default(int);
			// An unconfigured level gives 0 here, just as MemberNumMax does.
			GameDataMng.GameInfo.UnionConfig.ExpConfig.TryGetValue(Level, out value);
			return value;
		}
	}

	public UnionInfo NextLevelInfo
	{
		get
		{
			if (Level >= GameDataMng.GameInfo.UnionConfig.LevelMax)
			{
				return null;
			}
			// The copy constructor carries over only identity and display fields. The copy's cap
			// and experience therefore come from the config for Level + 1, and its cities, member
			// and war state stay empty.
			return _nextLevelInfo ?? (_nextLevelInfo = new UnionInfo(this)
			{
				Level = Level + 1
			});
		}
	}

	public UnionMember UnionMember
	{
		get
		{
			if (_unionMember == null)
			{
				// When no member has been assigned, a default one at permission level 1 is
				// created, logged and kept.
				MyDebug.LogError("create unionmember");
				_unionMember = new UnionMember
				{
					PLevel = 1
				};
			}
			return _unionMember;
		}
		set
		{
			_unionMember = value;
		}
	}

	public float Countdown
	{
		get
		{
			// Reads and writes the shared union battle timer, so every UnionInfo sees the same
			// value.
			return GameDataMng.UnionBattleTimer.Seconds;
		}
		set
		{
			GameDataMng.UnionBattleTimer.Seconds = value;
		}
	}

	public bool IsWarin
	{
		get
		{
			if (!IsWarinTime())
			{
				// A true value stays set only while the war window is open; after the window
				// closes, reads clear it.
				_isWarin = false;
			}
			return _isWarin;
		}
		set
		{
			_isWarin = value;
		}
	}

	public int Group
	{
		get
		{
			return group;
		}
		set
		{
			group = value;
			if (Citys != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<int, UnionCityInfo> city in Citys)
				{
					// City config depends on the group, so each city's cached config is cleared to
					// be looked up again.
					city.Value.CityConfig = null;
				}
			}
		}
	}

	public UnionInfo()
	{
	}

	public UnionInfo(UnionInfo unionInfo)
	{
		ID = unionInfo.ID;
		Name = unionInfo.Name;
		Notice = unionInfo.Notice;
		Introduce = unionInfo.Introduce;
		MemberNum = unionInfo.MemberNum;
		Rank = unionInfo.Rank;
		JunTuan_email = unionInfo.JunTuan_email;
	}

	public bool IsWarinTime()
	{
		UnionBattle.WarConfig warConfig = GameDataMng.GameInfo.UnionConfig.WarConfig;
		// The modulo by 86400 seconds gives the time elapsed since the day's start time. For
		// example, StartTime 72000, EndTime 75600 and CurrentTime 73800 give 1800, which is below
		// 3600, so it returns true.
		int num = (GameDataMng.UserInfo.CurrentTime - warConfig.StartTime) % 86400;
		int num2 = warConfig.EndTime - warConfig.StartTime;
		return num < num2;
	}

	public bool IsAppiled()
	{
		// Returns true at the first city that reports an application, and false when no city does.
		foreach (System.Collections.Generic.KeyValuePair<int, UnionCityInfo> city in Citys)
		{
			if (city.Value.IsApplied())
			{
				return true;
			}
		}
		return false;
	}
}
