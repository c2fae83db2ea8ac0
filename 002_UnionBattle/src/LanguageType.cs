/// <summary>
/// Language choices; All is first, so it is the default value 0.
/// </summary>
public enum LanguageType
{
	All,
	ZH,
	EN,
	TW,
	G_TW,
	KR,
	TH,
	VN,
	INA,
}
