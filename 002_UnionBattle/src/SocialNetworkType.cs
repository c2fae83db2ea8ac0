/// <summary>
/// Social networks the game names; None, value zero, is the default.
/// </summary>
public enum SocialNetworkType
{
	None,
	Facebook,
	SinaWeibo,
}
