/// <summary>
/// Lazily creates one helper chosen by GameConfig.SocialNetwork and keeps it in a static field, so
/// every caller shares the same instance and its state. An unknown setting logs an error and
/// returns null. Because the field stays null, the choice is retried on the next call.
/// </summary>
public class SocialNetworkFactory
{
    public static SocialNetworkHelper getSocialNetworkHelper()
    {
        if (SocialNetworkFactory.socialNetworkHelper == null)
        {
            switch (GameConfig.SocialNetwork)
            {
                case SocialNetworkType.SinaWeibo:
                    SocialNetworkFactory.socialNetworkHelper = new SinaWeiboHelper();
                    break;
                case SocialNetworkType.Facebook:
                    SocialNetworkFactory.socialNetworkHelper = new FacebookHelper();
                    break;
                case SocialNetworkType.None:
                    SocialNetworkFactory.socialNetworkHelper = new SocialNetworkHelper();
                    break;
                default:
                    MyDebug.LogError("GameConfig.SocialNetwork not found");
                    break;
            }
        }
        return SocialNetworkFactory.socialNetworkHelper;
    }

    private static SocialNetworkHelper socialNetworkHelper;
}
