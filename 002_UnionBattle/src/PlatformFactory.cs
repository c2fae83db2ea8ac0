/// <summary>
/// Creates the helper chosen by GameConfig.PlatformType on the first call to getPlatformHelper and
/// caches it in a static field. Every later call returns that same instance, and a change to
/// PlatformType made afterwards has no effect. Each enum case maps to one PlatformHelper subclass,
/// and several names differ, e.g. FenveviaTH gives FenveviaTDKPlatformHelper and FHOppo gives
/// OppoPlatformHelper. An unmatched type logs an error and leaves the field null, so null is
/// returned and the switch runs again on the next call.
/// </summary>
public class PlatformFactory {
	
	private static PlatformHelper platformHelper;
	
	public static PlatformHelper getPlatformHelper() {
        if (platformHelper == null)
        {
			switch (GameConfig.PlatformType) {
			case PlatformType.NetDragon:
				platformHelper = new NdPlatformHelper();
				break;
			case PlatformType.DownJoy:
				platformHelper = new DjPlatformHelper();
				break;
			case PlatformType.None:
				platformHelper = new MyPlatformHelper();
				break;
			case PlatformType.Facebook:
				platformHelper = new FbPlatformHelper();
				break;
			case PlatformType.UC:
				platformHelper = new UCPlatformHelper();
				break;
			case PlatformType.ChangWan:
				platformHelper = new CWPlatformHelper();
				break;
			case PlatformType.OurPalm:
				platformHelper = new OPPlatformHelper();
				break;
			case PlatformType.Pritadex:
				platformHelper = new PritadexPlatformHelper();
				break;
			case PlatformType.FenveviaTH:
				platformHelper = new FenveviaTDKPlatformHelper();
				break;
			case PlatformType.FenveviaVN:
				platformHelper = new FenveviaVDKIPlatformHelper();
				break;
			case PlatformType.GaoQ:
				platformHelper = new GQPlatformHelper();
				break;
			case PlatformType.PP:
				platformHelper = new PPPlatformHelper();
				break;
			case PlatformType.FH:
				platformHelper = new FHPlatformHelper();
				break;
			case PlatformType.DPay:
				platformHelper = new DPayPlatformHelper();
				break;
			case PlatformType.WDJ:
				platformHelper = new WdjPlatformHelper();
				break;
			case PlatformType.Gfan:
				platformHelper = new GfanPlatformHelper();
				break;
			case PlatformType.DuoKu:
				platformHelper = new DuoKuPlatformHelper();
				break;
			case PlatformType.AnZhi:
				platformHelper = new AnZhiPlatformHelper();
				break;
			case PlatformType.MoZhang:
				platformHelper = new MoZhangPlatformHelper();
				break;
			case PlatformType.He10086:
				platformHelper = new He10086PlatformHelper();
				break;
            case PlatformType.FH3g:
                platformHelper = new FH3gPlatformHelper();
                break;
			case PlatformType.FHiTools:
				platformHelper = new FHiToolsPlatformHelper();
				break;
			case PlatformType.FHKY:
				platformHelper = new FHKYPlatformHelper();
				break;
			case PlatformType.FHXM:
				platformHelper = new FHXMPlatformHelper();
				break;
			case PlatformType.Qihoo:
				platformHelper = new QihooPlatformHelper();
				break;
			case PlatformType.FHLenovo:
				platformHelper = new FHLenovoPlatformHelper();
				break;
			case PlatformType.FHOppo:
				platformHelper = new OppoPlatformHelper();
				break;
			case PlatformType.Amigo:
				platformHelper = new AmigoPlatformHelper();
				break;
            case PlatformType.Vivo:
                platformHelper = new VivoPlatformHelper();
                break;
			case PlatformType.GameView:
				platformHelper = new GameViewPlatformHelper();
				break;
			case PlatformType.Gamebase:
				platformHelper = new GamebasePlatformHelper();
				break;
			case PlatformType.Huawei:
				platformHelper = new HuaweiPlatformHelper();
				break;
			case PlatformType.Qvod:
				platformHelper = new QvodPlatformHelper();
				break;
			case PlatformType.Mumayi:
				platformHelper = new MumayiPlatformHelper();
				break;
			case PlatformType.Mzw:
				platformHelper = new MzwPlatformHelper();
				break;
			case PlatformType.Band:
				platformHelper = new BandPlatformHelper();
				break;
			case PlatformType.Pubgame:
				platformHelper = new PubgamePlatformHelper();
				break;
			case PlatformType.Uucun:
				platformHelper = new UucunPlatformHelper();
				break;
			case PlatformType.FGwan:
				platformHelper = new FH5GwanPlatformHelper();
				break;
            case PlatformType.YXGame:
                platformHelper = new FHYXGamePlatformHelper();
                break;
			case PlatformType.CloudPoint:
				platformHelper = new FHCloudPointGamePlatformHelper();
				break;
            case PlatformType.FHAs:
                platformHelper = new FHAsPlatformHelper();
                break;
			case PlatformType.Yd:
				platformHelper = new FHYdPlatformHelper();
				break;
			case PlatformType.OpenXlive:
				platformHelper = new OpenXlivePlatformHelper();
				break;
			default:
				MyDebug.LogError("GameConfig.PlatformType not found");
				break;
			}
			MyDebug.Log("current platform : "+platformHelper);
		}
		return platformHelper;
	}

}
