/// <summary>
/// Third-party platforms the game names; None, value zero, is the default.
/// </summary>
public enum ThirdPartyType
{
	None,
	Band,
	ChangWan,
	FH,
	Fenvevia,
	GaoQ,
	OpenXlive,
	OurPalm,
	PP,
	PelleVan,
	TheAppsGames,
	UC,
}
