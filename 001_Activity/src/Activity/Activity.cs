/*
 * Holds activity configuration and notice data. ActivityInfo names the numeric activity IDs,
 * including a gift ID range and an exchange ID range, and carries a notice map keyed by int plus
 * one ConfigInfo. ConfigInfo groups the per-activity settings, mostly as plain fields. Two members
 * do work: ZhanyiPVPTime reorders entries when it is assigned, and JingYingBoss.CountTime reads
 * and writes a countdown stored in GameDataMng.jingYingCome. The remaining classes are field-only
 * records for discounts, PVP windows, notices, server-opening cards and rebate costs.
 */
using System.Collections.Generic;

public class ActivityInfo
{
	// 活动ID
	public const int ShouChongShuangBei = 1;
	public const int LeiJiChongZhi = 2;
	public const int ZhanGongShuangBei = 3;
	public const int XunLianDaZhe = 4;
	public const int RiChangShuangBei = 5;
	public const int JunLingHuiFuFanBei = 6;
	public const int TiLiHuiFuFanBei = 7;
	public const int JuBaoPen = 8;
	public const int MeiRiQianDao = 9;
	public const int ChongJi = 10;
	public const int ChuangGuanExp_D = 12;
	public const int DaoJuDaZhe = 13;
	public const int DaoJuFeedback = 75;	// 购买返还钻石
	public const int ChuangGuanGold_D = 14;
	public const int JingYingBoss = 17;
	public const int PVPDouble = 60;
	public const int ShouChong = 19;
	public const int DanBi = 34;

	public const int LingJiang_Min = 35;		// 礼包的ID区间
	public const int LingJiang_Max = 44;
	public const int DuiHuan_Min = 45;		// 兑换的ID区间
	public const int DuiHuan_Max = 54;

	public const int CaiShen = 55;

	public const int WordsSet = 71;

	// 公会内政大赦
	public const int Union_NeiZhengDaZhe = 74;
	// 挖礼的全场折扣
	public const int WanLi_DaZhe = 125;

	public Dictionary<int, Activity.NoticeInfo> Notice = null;
	public Activity.ConfigInfo Config = null;
}

namespace Activity
{
	/// <summary>
	/// 活动配置信息
	/// </summary>
	public class ConfigInfo
	{
		public XunlianDazheInfo XunlianDazheInfo = null;
		public Dictionary<int, int> DaojuDazheInfo = new Dictionary<int, int>(); // 道具ID - 钻石ID
		public Dictionary<int, DaZheInfo> Union_NeiZhenDaZheInfo = new Dictionary<int, DaZheInfo>();
		public int RichangDouble = 0;
		public int JuBaoPen = 0;
		public int CgExpDouble = 0; // 过关

		public JingYingBoss ZhanyiBossTime = null;
		public MeiRiRenWu TaskAward = null;
		public Dictionary<int, DuiHuanInfo> DuiHuan = null;
		public bagReward FirstCZ = null;
		public LeiJiChongZhiInfo LeijiChongzhi = null;
		public DanBiChongZhiInfo DanbiChongzhi = null;
		public Dictionary<int, WordsMatch> WordsConfig = null;
		public int WordsCost = 0;
		public WanLiDiscount WanLiDiscount = null;
		public OverServerInfo OverServerConfig = null;
		public Dictionary<int, BuyFeedBack> ItemCountConfig = new Dictionary<int, BuyFeedBack>();
		public Dictionary<int, int> PutInMailInfo = new Dictionary<int, int>();
		private Dictionary<int, ZhanyiPVP> zhanYiPVPTime = new Dictionary<int, ZhanyiPVP>();
		public Dictionary<int, ZhanyiPVP> ZhanyiPVPTime {
			get { return zhanYiPVPTime; }
			set 
			{				
				// Copies the incoming map first, so assigning the property its own dictionary does
				// not lose every entry at the Clear below; a null value throws in the Dictionary
				// constructor.
				value = new Dictionary<int, ZhanyiPVP>(value);
				List<int> keys = new List<int>(value.Keys);
				// Orders the keys by ascending MaxShowTime, for example entries with 30, 10 and 20
				// give the key order 10, 20, 30.
				keys.Sort((index1, index2) => {
					return value[index1].MaxShowTime - value[index2].MaxShowTime;
				});
				
				// Sorting happens only on assignment; entries a caller adds later through the
				// getter keep whatever position the dictionary gives them.
				zhanYiPVPTime.Clear();
				for (int i=0; i<keys.Count; ++i) {
					zhanYiPVPTime.Add(keys[i], value[keys[i]]);
				}
			}
		}
	}

	// 精英BOSS
	public class JingYingBoss
	{
		public int ContinueTime = 0;
		public int MaxShowTime = 0;	// 每天可以显示的最大次数
		public int CountTime {
			get {
				// A negative stored value is moved forward one day at a time and written back
				// through the setter, for example -3600 becomes 82800; zero or positive values are
				// returned unchanged, even above one day.
				int countTime = (int)GameDataMng.jingYingCome.Seconds;
				while (countTime < 0) {
					countTime += 24*60*60;
					this.CountTime = countTime;
				}
				return countTime;
			}
			set {
				GameDataMng.jingYingCome.Seconds = value;
			}
		}
	}

	public class DaZheInfo
	{
		public int StartTime = 0;
		public int EndTime = 0;
		public int Count = 0;
	}

	public class ZhanyiPVP
	{
		public int ContinueTime = 0;
		public int DelayTime = 0;
		public int MaxShowTime = 0;
	}
	
	/// <summary>
	/// 通知信息
	/// </summary>
	public class NoticeInfo
	{
		public int ID = 0;

		public string Title = null;
		public string Descr = null;
		public string LingJiangDescr = null;
		public int Show = 0;
		public int STime = 0;
		public int ETime = 0;
		public string Time = null;
		public int IsHot = 0;
		public int Iknow = 0;
		public bagReward Cards = null;
	}

	/// <summary>
	/// 开服活动
	/// </summary>
	public class OverServerInfo
	{
		public int EndTime;
		public Dictionary<int, Dictionary<int, int>> ShowCards;
		public Dictionary<int, Dictionary<int, int>> SpecialCards;
	}

	// 限时返利/欢乐返利
	public class WanLiDiscount
	{
		public int startTime;
		public int endTime;
		public int cost_1;
		public int cost_2;
		public int cost_3;
	}
}
