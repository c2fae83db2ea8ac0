using System;
using UnityEngine;


public class GameConfig
{
	public const int add_game_config_here = 0;
	public const int kWindows = 1;
	public const int kIPhone = 2;
	public const int kAndroid = 4;
	public const int kTheAppsGames = 5;
	public const int kIPhone91 = 6;
	public const int kAndroid91 = 8;
	public const int kAndroidDj = 9;
	public const int kIPhoneFenvevia = 10;
	public const int kIPhoneUC = 12;
	public const int kAndroidUC = 13;
	public const int kIPhoneML = 14;
	public const int kAndroidML = 15;
	public const int kIPhoneCW = 16;
	public const int kAndroidCW = 17;
	public const int kIPhoneOP = 18;
	public const int kAndroidOP = 19;
	public const int kIPhoneOP_HHLBB = 22;
	public const int kIPhoneGaoQ = 20;
	public const int kAndroidGaoQ = 21;
	public const int kIPhonePP = 23;
	public const int kIPhoneEn = 25;
	public const int kAndroidEn = 26;
	public const int kIPhoneQXTX91 = 27;
	public const int kAndroidQXTX91 = 28;
	public const int kIPhoneFH = 29;
	public const int kAndroidFH = 30;
	public const int kIPhoneDPayFH = 31;
	public const int kAndroidDPayFH = 32;
	public const int kIPhoneFH91 = 33;
	public const int kAndroidFH91 = 34;
	public const int kIPhoneFHUC = 35;
	public const int kAndroidFHUC = 36;
	public const int kIPhoneFHWDJ = 37;
	public const int kAndroidFHWDJ = 38;
	public const int kAndroidFHGfan = 40;
	public const int kAndroidFHAnZhi = 42;
	public const int kAndroidFHDK = 44;
	public const int kAndroidFHDL = 46;
	public const int kIPhoneKR = 47;
	public const int kAndroidKR = 48;
	public const int kAndroidFHMZ = 50;
	public const int kAndroidFHDev = 52;
	public const int kAndroidFHHe10086 = 55;
	public const int kAndroidFHAnYu = 57;
	public const int kIPhoneFHAnYu = 58;
	public const int kAndroidFH3g = 60;
	public const int kIPhoneFHiTools = 62;
	public const int kIPhoneFHPP = 63;
	public const int kIPhoneFHKY = 64;
	public const int kAndroidFHXM = 65;
	public const int kAndroidFHQihoo = 66;
	public const int kAndroidFHOppo = 67;
	public const int kIPhoneFHJB = 68;
	public const int kAndroidTH = 70;
	public const int kIPhoneTH = 71;
	public const int kAndroidFHLenovo = 72;
	public const int kAndroidFHAmigo = 73;
	public const int kAndroidFHVivo = 74;
	public const int kAndroidFHHuawei = 75;
	public const int kAndroidFHQvod = 76;
	public const int kAndroidFHMumayi = 77;
	public const int kAndroidFHMzw = 78;
	public const int kAndroidFHUucun = 79;
	public const int kAndroidFenveviaGooglePlay = 100;
	public const int kAndroidFenveviaPritadex = 101;
	public const int kAndroidFenveviaMOL = 102;
	public const int kAndroidFenveviaGameView = 103;
	public const int kAndroidKRNaver = 104;
	public const int kAndroidKRTStore = 105;
	public const int kAndroidVN = 110;
	public const int kIPhoneVN = 111;
	public const int kAndroidBand = 112;
	public const int kIPhoneBand = 113;
	public const int kAndroidFenveviaTH = 114;
	public const int kIPhoneFenveviaTH = 115;
	public const int kAndroidPubgame = 116;
	public const int kAndroidFenveviaVN = 117;
	public const int kIPhoneFenveviaVN = 118;
	public const int kAndroidFenveviaGamebase = 119;
	public const int kAndroidFH5Gwan = 120;
	public const int kAndroidFHYXGame = 121;
	public const int kAndroidFHYouyou = 122;
	public const int kIPhoneFHAs = 123;
	public const int kIPhoneFHHM = 124;
	public const int kAndroidFHYd = 125;
	public const int kIPhoneFHYD = 126;
	public const int kWP8Default = 1000;
	
	public static bool IsHdVer = false;
	
	public static int curConfig = -1;
	
	public static string Url;
	
	public static string Url_Second;
	
	public static ThirdPartyType ThirdParty;
	
	public static LanguageType Language = LanguageType.EN;
	
	public static bool IsShowThirdPartyLogo = true;
	
	public static StoreType StoreType;

	public static PlatformType PlatformType;

	public static SocialNetworkType SocialNetwork;

	public static String BuildTime;
	
	public static int DataVersion;
	
	static GameConfig()
	{
        int value = GetGameConfigId();
		BuildTime = getBuildTime();
		MyDebug.CurDebugLevel = GetGameDbgLvl();
		Debug.Log("CurDebugLevel:" + MyDebug.CurDebugLevel);
        setGameConfig( value );
	}
	
	private static int GetGameConfigId()
	{
		int buildSetting = kAndroid;
		try
		{
            AndroidJavaClass builder = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            buildSetting = builder.CallStatic<int>("GetTargetMarket");
		}
		catch
		{
			Debug.Log("no GetBuildSetting");
		}
		return buildSetting;
	}

	// 获取打包时间
	public static string getBuildTime()
	{
		string time = "add_build_time_here";
		try
		{
            AndroidJavaClass builder = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            time = builder.CallStatic<String>("GetBuildTime");
		}
		catch
		{
			Debug.Log("no GetBuildSetting getBuildTime");
		}
		
		return time;
	}
	
	private static int GetGameDbgLvl()
	{
		int buildSetting = (Debug.isDebugBuild) ? kIPhoneFenvevia : 3;
		try
		{
            AndroidJavaClass builder = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            buildSetting = builder.CallStatic<int>("GetDbg_LVL");
		}
		catch
		{
			Debug.Log("no GetDbgLvl");
		}
		return buildSetting;
	}
	
	public static int GetChannelId()
	{
		int channelId = 1;
		try
		{
            AndroidJavaClass builder = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
            channelId = builder.CallStatic<int>("GetChannelId");
		}
		catch
		{
			Debug.Log("no channelId");
		}
		return channelId;
	}
	
	private static void ExtraDbgSetting()
	{
#if Server_Test
		CloudDataManager.CurEnvironment = CloudEnvironment.Debug;
#elif Server_Dev
		CloudDataManager.CurEnvironment = CloudEnvironment.Debug;
#endif
	}
	
	public static string LangSubfix
	{
		get
		{
			string langSubfix = string.Empty;
			switch (Language)
			{
				case LanguageType.ZH:
					langSubfix = "_sc";
					break;
				case LanguageType.KR:
					langSubfix = "_kr";
					break;
				case LanguageType.TW:
					langSubfix = "_tc";
					break;
			case LanguageType.EN:
				langSubfix = "_en";
				break;
			case LanguageType.TH:
				langSubfix = "_th";
			break;
			case LanguageType.VN:
				langSubfix = "_vn";
				break;
			}
			
			return langSubfix;
		}
	}
	public static void setGameConfig(int config)
	{
		curConfig = config;
		MyDebug.Log("Config Id: " + config);	
		switch (config)
		{
			case kWindows:
				setWindows();
				break;
			case kIPhone:
				setIPhone();
				break;
			case kAndroid:
                setAndroid();
				break;
			case kAndroidFenveviaGooglePlay:
                {
				    setAndroidFenveviaGooglePlay();
				    break;
                }
			case kAndroidFenveviaPritadex:
                {
				    setAndroidFenveviaPritadex();
				    break;
                }
			case kAndroidFenveviaMOL:
				setAndroidFenveviaMOL();
				break;
			case kAndroidFenveviaGameView:
				setAndroidFenveviaGameView();
				break;
			case kAndroidFenveviaGamebase:
				setAndroidFenveviaGamebase();
				break;
			case kAndroidFH5Gwan:
				setAndroidFH5Gwan();
				break;
			case kAndroidFHYXGame:
				setAndroidFHFXGame();
				break;
			case kAndroidFHYouyou:
				setAndroidFHYouyou();
				break;
			case kIPhoneFenvevia:
				{
				    setIPhoneFenvevia();
				    break;
                }
			case kAndroidFenveviaTH:
			{
				    setAndroidFenveviaTH();
				    break;
			}
			case kAndroidFenveviaVN:
			{
				    setAndroidFenveviaVN();
				    break;
			}
			
			case kAndroidML:
				setAndroidML();
				break;
			case kIPhoneOP:
				setIPhoneOP();
				break;
			case kIPhoneOP_HHLBB:
				setIPhoneOP_HHLBB();
				break;
			case kIPhoneEn:
				setIPhoneEn();
				break;
			case kAndroidEn:
				{
				    setAndroidEn();
				    break;
                }
			case kIPhoneFH:
				{
				    setIPhoneFH();
				    break;
                }
			case kAndroidFH:
				
				setAndroidFH();
				break;
			case kAndroidFH91:
				setAndroidFH91();
				break;
			case kAndroidFHUC:
				setAndroidFHUC();
				break;
			case kAndroidFHWDJ:
				setAndroidFHWDJ();
				break;
			case kAndroidFHGfan:
				setAndroidFHGfan();
				break;
			case kAndroidFHAnZhi:
				setAndroidFHAnZhi();
				break;
			case kAndroidFHDK:
				setAndroidFHDK();
				break;
			case kAndroidFHDL:
				setAndroidFHDL();
				break;
			case kAndroidFHMZ:
				setAndroidFHMZ();
				break;
			case kIPhoneKR:
			    {
				    setIPhoneKR();
				    break;
			    }
			case kAndroidKR:
			    
				    setAndroidKR();
				    break;
			case kAndroidKRNaver:
			    {
				    setAndroidKRNaver();
				    break;
			    }
			case kAndroidKRTStore:
			    
			    {
				    setAndroidKRTStore();
				    break;
                }
			case kIPhoneTH:
			    
			    {
				    setIPhoneTH();
				    break;
                }
			case kAndroidTH:
			    
			    {
				    setAndroidTH();
				    break;
                }
			case kIPhoneVN:
                {
				    setIPhoneVN();
				    break;
                }
			case kAndroidVN:
			    
				    setAndroidVN();
				    break;
			case kAndroidFHDev:
				setAndroidFHDev();
				break;
			case kAndroidFHHe10086:
				setAndroidFHHe10086();
				break;
			case kAndroidFHAnYu:
				setAndroidFHAnYu();
				break;
			case kAndroidFH3g:
				setAndroidFH3g();
				break;
			case kIPhoneFHPP:
				setIPhoneFHPP();
				break;
			case kIPhoneFHiTools:
				setIPhoneFHiTools();
				break;
			case kIPhoneFHKY:
				setIPhoneFHKY();
				break;
			case kIPhoneFHAs:
				setIPhoneFHAs();
				break;
			case kAndroidFHXM:
				setAndroidFHXM();
				break;
			case kAndroidFHQihoo:
				setAndroidFHQihoo();
				break;
			case kAndroidFHLenovo:
				setAndroidFHLenovo();
				break;
			case kAndroidFHOppo:
				setAndroidFHOppo();
				break;
			case kIPhoneFHJB:
				setIPhoneFHJB();
				break;
			case kIPhoneFHYD:
				setIPhoneFHYD();
				break;
			case kIPhoneFHHM:
				setIPhoneFHHM();
				break;
			case kAndroidFHAmigo:
				setAndroidFHAmigo();
				break;
			case kAndroidFHVivo:
				setAndroidFHVivo();
				break;
			case kAndroidFHHuawei:
				setAndroidFHHuawei();
				break;
			case kAndroidFHQvod:
				setAndroidFHQvod();
				break;
			case kAndroidFHMumayi:
				setAndroidFHMumayi();
				break;
			case kAndroidFHMzw:
				setAndroidFHMzw();
				break;
			case kAndroidFHUucun:
				setAndroidFHUucun();
				break;
			case kAndroidBand:
				setAndroidBand();
				break;
			case kIPhoneBand:
				setIPhoneBand();
				break;	
			case kAndroidPubgame:
				SetAndroidPubgame();
				break;	
			case kAndroidFHYd:
				setAndroidFHYd();
				break;	
		 	case kWP8Default:
				setWP8();
				break;		
			default:
				MyDebug.LogError("GameConfig not found");
				break;
		}
	}
	
	private static void setAndroidFenveviaUrl()
    {
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card<VersionName>/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://test.tw-host.example/Card<VersionName>/";
        }
        else
        {
            Url = "http://live.tw-host.example/Card<VersionName>/";
        }
    }
	
	private static void setAndroidFHUrl()
	{
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/Card<VersionName>/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://beta.cn-host.example/android/";
		}
		else
		{
			Url = "http://list.cn-host.example/Card<VersionName>/";
		}
	}
	
	private static void setIPhoneFHUrl()
	{
		
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/Card<VersionName>/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://beta.cn-host.example/ios/";
		}
		else
		{
			Url = "http://ioslist.cn-host.example/Card_<VersionName>/";
		}
	}
	
	private static void setWP8FHUrl()
	{
		
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://beta.cn-host.example/ios/";
		}
		else
		{
			Url = "http://ioslist.cn-host.example/Card_<VersionName>/";
		}
	}
	
	private static void SetAndroidPubgame()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.TW;
		PlatformType = global::PlatformType.Pubgame;
		StoreType = global::StoreType.PubgameStore;
		SocialNetwork = SocialNetworkType.None;
		setAndroidFenveviaUrl();
	}
	 private static void setWP8()
	 {
	 	ThirdParty = ThirdPartyType.OpenXlive;
		IsShowThirdPartyLogo = false;
		IsHdVer = false;
		Language = LanguageType.ZH;
		PlatformType = global::PlatformType.OpenXlive;
		StoreType = global::StoreType.OpenXlive;
		SocialNetwork = SocialNetworkType.None;
		Url = "http://203.0.113.10/CardNewWP/";
	 }
	 
	private static void setIPhoneBand()
	{
		ThirdParty = ThirdPartyType.Band;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Band;
		StoreType = global::StoreType.KRAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else
		{
			Url = "http://203.0.113.10/CardTest/";
		}	
	}
	 
	private static void setAndroidBand()
	{
		ThirdParty = ThirdPartyType.Band;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Band;
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else
		{
			Url = "http://203.0.113.10/CardTest/";
		}	
	}
	
	 private static void setAndroidFHOppo()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FHOppo;
        StoreType = global::StoreType.FHOppoStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
	 }
	 
	 private static void setAndroidFH3g()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.FH3g;
		StoreType = global::StoreType.FH3gStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
	 
	 private static void setAndroidFHAmigo()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Amigo;
		StoreType = global::StoreType.AmigoStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHHuawei()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Huawei;
		StoreType = global::StoreType.HuaweiStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHMumayi()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Mumayi;
		StoreType = global::StoreType.MumayiStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHMzw()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Mzw;
		StoreType = global::StoreType.MzwStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHUucun()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Uucun;
		StoreType = global::StoreType.UucunStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHQvod()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.Qvod;
        StoreType = global::StoreType.QvodStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
	private static void setAndroidFHVivo()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Vivo;
        StoreType = global::StoreType.VivoStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
	
	private static void setAndroidFHHe10086()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.He10086;
		StoreType = global::StoreType.He10086Store;
        SocialNetwork = SocialNetworkType.None;
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardTest/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://beta.cn-host.example/android/";
		}
		else
		{
			Url = "http://203.0.113.11/Card/";
		}
    }
    private static void setAndroidFHMZ()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.MoZhang;
        StoreType = global::StoreType.MoZhangStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHQihoo()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Qihoo;
		StoreType = global::StoreType.QihooStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHLenovo()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
		PlatformType = global::PlatformType.FHLenovo;
		StoreType = global::StoreType.FHLenovoStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHDL()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.DownJoy;
        StoreType = global::StoreType.DownJoyStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
	private static void setIPhoneTH()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
        PlatformType = global::PlatformType.Facebook;
		StoreType = global::StoreType.THAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
        Language = LanguageType.TH;
       if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
        else
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
	}
	
	private static void setAndroidTH()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
        PlatformType = global::PlatformType.Facebook;
		IsShowThirdPartyLogo = false;
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
        Language = LanguageType.TH;
		 if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
        else
        {
            Url = "http://203.0.113.10/Card1.6.1_TL/";
        }
	}
	
	 private static void setIPhoneKR()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        IsHdVer = true;
        Language = LanguageType.KR;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.KRAppStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setKRUrl();
    }
    private static void setAndroidKRNaver()
    {
        ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.KR;
        PlatformType = global::PlatformType.Facebook;
        IsHdVer = true;
        StoreType = global::StoreType.NaverStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setKRUrl();
    }
    private static void setAndroidKRTStore()
    {
        ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.KR;
        PlatformType = global::PlatformType.Facebook;
        IsHdVer = true;
        StoreType = global::StoreType.TStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setKRUrl();
    }
    private static void setAndroidKR()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        IsHdVer = true;
        Language = LanguageType.KR;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.GooglePlayStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setKRUrl();
    }

    private static void setKRUrl()
    {
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.12/Card<VersionName>/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.12/Card<VersionName>/";
        }
        else
        {
            Url = "http://203.0.113.13/Card<VersionName>/";
        }
	}
	
	private static void setIPhoneVN()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
        PlatformType = global::PlatformType.Facebook;
		StoreType = global::StoreType.THAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
        Language = LanguageType.VN;
       if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
        else
        {
            Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
	}
	
	private static void setAndroidVN()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
        PlatformType = global::PlatformType.Facebook;
		IsShowThirdPartyLogo = false;
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
        Language = LanguageType.VN;
		 if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
        else
        {
             Url = "http://203.0.113.10/Card1.6.1_VN/";
        }
	}
	
	private static void setAndroidFHDK()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.DuoKu;
        StoreType = global::StoreType.DuoKuStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFH()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHStoreAndroid;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFHDev()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHStoreAndroid;
       SocialNetwork = SocialNetworkType.SinaWeibo;
        setAndroidFHUrl();
    }

    private static void setAndroidFHUC()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.UC;
        StoreType = global::StoreType.UCStore;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFHWDJ()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.WDJ;
        StoreType = global::StoreType.WdjStore;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFHGfan()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.Gfan;
        StoreType = global::StoreType.GfanStore;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFHAnZhi()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.AnZhi;
        StoreType = global::StoreType.AnZhiStore;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFH91()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.NetDragon;
        StoreType = global::StoreType.NdStoreAndroid;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHAnYu()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.NetDragon;
        StoreType = global::StoreType.NdStoreAndroid;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }

    private static void setAndroidFHXM()
    {
        ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = true;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FHXM;
        StoreType = global::StoreType.FHXMStore;
		SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setAndroidFHYd()
	{
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.ZH;
		PlatformType = global::PlatformType.Yd;
		StoreType = global::StoreType.FHYDStore;
		SocialNetwork = SocialNetworkType.None;
		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/Card<VersionName>/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
			Url = "http://beta.cn-host.example/android/";
		}
		else
		{
			Url = "http://203.0.113.14/Card<VersionName>/";
		}
	}
    private static void setIPhoneFH()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHAppStore;
        SocialNetwork = SocialNetworkType.None;

        setIPhoneFHUrl();
    }
    private static void setIPhoneFHJB()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHJBStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHYD()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHYDStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHHM()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FH;
        StoreType = global::StoreType.FHJBStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHPP()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.PP;
        StoreType = global::StoreType.FHPPStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHiTools()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FHiTools;
        StoreType = global::StoreType.FHiToolsStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHKY()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FHKY;
        StoreType = global::StoreType.FHKYStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }
    private static void setIPhoneFHAs()
    {
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FHAs;
        StoreType = global::StoreType.FHAsStore;
        SocialNetwork = SocialNetworkType.None;
        setIPhoneFHUrl();
    }

    private static void setAndroid()
    {
		ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.None;
        StoreType = global::StoreType.None;
        SocialNetwork = SocialNetworkType.None;

        Url = "http://203.0.113.10/CardTest/";
    }

    private static void setIPhone()
    {
		ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.None;
        StoreType = global::StoreType.AppStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

        Url = "http://203.0.113.10/CardDev/";
    }

    private static void setIPhoneML()
    {
		ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.None;
        StoreType = global::StoreType.YeepayStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/CardDev/";
        }
        else
        {
            Url = "http://203.0.113.10/CardTest/";
        }
    }

    private static void setAndroidML()
    {
		ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.None;
        StoreType = global::StoreType.None;
        SocialNetwork = SocialNetworkType.None;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/PubCard/";
        }
        else
        {
            Url = "http://203.0.113.10/PubCard/";
        }
    }

    private static void setAndroidCW()
    {
		ThirdParty = ThirdPartyType.ChangWan;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.ChangWan;
        StoreType = global::StoreType.ChangWanStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/CardTest/";
        }
        else
        {
            Url = "http://game.studio-host.example/Card<VersionName>/";
        }
    }

    private static void setIPhoneOP()
    {
		ThirdParty = ThirdPartyType.OurPalm;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.OurPalm;
        StoreType = global::StoreType.OurPalmAppStore;
        SocialNetwork = SocialNetworkType.None;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/CardTest/";
        }
        else
        {
            Url = "http://203.0.113.15/Card<VersionName>/";
        }
    }

    private static void setIPhoneOP_HHLBB()
    {
		ThirdParty = ThirdPartyType.OurPalm;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.OurPalm;
        StoreType = global::StoreType.OurPalmHHLBBAppStore;
        SocialNetwork = SocialNetworkType.None;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/CardTest/";
        }
        else
        {
            Url = "http://203.0.113.15/Card<VersionName>/";
        }
    }

    private static void setIPhoneGaoQ()
    {
		ThirdParty = ThirdPartyType.GaoQ;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.GaoQ;
        StoreType = global::StoreType.GaoQStore;
        SocialNetwork = SocialNetworkType.None;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.16/Card<VersionName>/";
        }
        else
        {
            Url = "http://203.0.113.16/Card<VersionName>/";
        }
    }

    private static void setIPhonePP()
    {
		ThirdParty = ThirdPartyType.PP;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.PP;
        StoreType = global::StoreType.PPStore;
        SocialNetwork = SocialNetworkType.None;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.16/Card<VersionName>/";
        }
        else
        {
            Url = "http://203.0.113.16/Card<VersionName>/";
        }
    }

    private static void setWindows()
    {
		ThirdParty = ThirdPartyType.None;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
		PlatformType = global::PlatformType.None;
        StoreType = global::StoreType.None;
        SocialNetwork = SocialNetworkType.SinaWeibo;
        Url = null;
    }

    private static void setIPhoneEn()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.EN;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.EngAppStore;
        SocialNetwork = SocialNetworkType.Facebook;
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.17/Card<VersionName>/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.17/Card<VersionName>/";
        }
        else
        {
            Url = "http://203.0.113.18/Card<VersionName>/";
        }
    }

    private static void setAndroidEn()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.EN;
        PlatformType = global::PlatformType.Facebook;
        int channelId = GetChannelId();
		if (channelId == 1)
		{
		    StoreType = global::StoreType.GooglePlayStore;
		}
        else
		{
            StoreType = global::StoreType.PritadexStore;
        }
        SocialNetwork = SocialNetworkType.Facebook;
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.17/Card<VersionName>/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://203.0.113.17/Card<VersionName>/";
        }
        else
        {
            Url = "http://203.0.113.18/Card<VersionName>/";
        }
    }

    private static void setAndroidFenveviaTH()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.TH;
		PlatformType = global::PlatformType.FenveviaTH;
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;

		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardDev/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
            Url = "http://203.0.113.19/Card<VersionName>/";
		}
		else
		{
            Url = "http://203.0.113.19/Card<VersionName>/";
		}
	}
	private static void setAndroidFenveviaVN()
	{
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		Language = LanguageType.VN;
		PlatformType = global::PlatformType.FenveviaVN;
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.None;

		if (MyDebug.CurDebugLevel > 3)
		{
			Url = "http://203.0.113.10/CardDev/";
		}
		else if (MyDebug.CurDebugLevel > 0)
		{
            Url = "http://203.0.113.19/Card<VersionName>/";
		}
		else
		{
            Url = "http://203.0.113.19/Card<VersionName>/";
		}
	}

    private static void setAndroidFenveviaGooglePlay()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.GooglePlayStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setAndroidFenveviaUrl();
    }

    private static void setAndroidFenveviaPritadex()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.PritadexStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setAndroidFenveviaUrl();
    }

    private static void setAndroidFenveviaMOL()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.MOLStore;
        SocialNetwork = SocialNetworkType.Facebook;
        setAndroidFenveviaUrl();
    }

    private static void setAndroidFenveviaGameView()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.GameView;
        StoreType = global::StoreType.GameViewStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFenveviaUrl();
    }

    private static void setAndroidFenveviaGamebase()
    {
		MyDebug.LogError("setAndroidFenveviaGamebase");
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.Gamebase;
        StoreType = global::StoreType.GamebaseStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFenveviaUrl();
    }

    private static void setAndroidFH5Gwan()
    {
		MyDebug.Log("setAndroidFH5Gwan");
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.FGwan;
        StoreType = global::StoreType.FH5GwanStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    
    private static void setAndroidFHFXGame()
    {
		MyDebug.Log("setAndroidFHFXGame");
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.YXGame;
        StoreType = global::StoreType.FHYXGameStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    
    private static void setAndroidFHYouyou()
    {
		MyDebug.Log("setAndroidFHYouyou");
		ThirdParty = ThirdPartyType.FH;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.CloudPoint;
        StoreType = global::StoreType.FHCloudPointStore;
        SocialNetwork = SocialNetworkType.None;
        setAndroidFHUrl();
    }
    private static void setIPhoneFenvevia()
    {
		ThirdParty = ThirdPartyType.Fenvevia;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.TW;
        PlatformType = global::PlatformType.Facebook;
        StoreType = global::StoreType.FenveviaAppStore;
        SocialNetwork = SocialNetworkType.Facebook;
        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/Card<VersionName>/";
        }
        else if (MyDebug.CurDebugLevel > 0)
        {
            Url = "http://test.tw-host.example/Card<VersionName>/";
        }
        else
        {
            Url = "http://live.tw-host.example/Card<VersionName>/";
        }
    }

    private static void setAndroidUC()
    {
		ThirdParty = ThirdPartyType.UC;
        IsShowThirdPartyLogo = false;
        Language = LanguageType.ZH;
        PlatformType = global::PlatformType.UC;
        StoreType = global::StoreType.UCStore;
        SocialNetwork = SocialNetworkType.SinaWeibo;

        if (MyDebug.CurDebugLevel > 3)
        {
            Url = "http://203.0.113.10/CardTest/";
        }
        else
        {
            Url = "http://game.studio-host.example/Card<VersionName>/";
        }
    }

    public static bool DisableVIP()
    {
        return GameDataMng.UserInfo.EnableVIP == 0;
    }

    public static bool DisableCdKey()
    {
        return GameDataMng.UserInfo.EnableCDKey == 0;
    }

    public static bool EnableRate()
    {
        return GameDataMng.UserInfo.EnableRate == 1;
    }

    public static bool DisableYaoQing()
    {
        return GameDataMng.UserInfo.EnableYaoQing == 0;
    }
	
	public static bool EnableBangDingTiShi()
	{
		return GameDataMng.UserInfo.EnableBangDingTiShi == 1;
	}
	
	public static bool IsFHDev()
	{
		return curConfig == kAndroidFHDev;
	}
}
