using LitJson;

/// <summary>
/// The account this device last signed in with, kept in the GameSaveLoadMng.LoginHistory file.
/// </summary>
public class LoginHistory
{
    public class LoginInfo
    {
        public bool IsQuickRegister;
        public string UserName;
        public string PassWord;
        public string LastLogin;
    }

    private static LoginHistory inst;
    private LoginInfo info;

    public static LoginHistory Instance()
    {
        if (inst == null)
        {
            inst = new LoginHistory();
            string json = GameSaveLoadMng.loadStringFromFile(GameSaveLoadMng.LoginHistory);
            inst.info = json == null ? new LoginInfo() : JsonMapper.ToObject<LoginInfo>(json);
        }
        return inst;
    }

    public LoginInfo GetInfo()
    {
        return info;
    }

    public void Save()
    {
        GameSaveLoadMng.saveStringToFile(JsonMapper.ToJson(info), GameSaveLoadMng.LoginHistory);
    }

    /// <summary>Forgets the account, e.g. after its password was refused.</summary>
    public void Clear()
    {
        info = new LoginInfo();
        GameSaveLoadMng.saveStringToFile(JsonMapper.ToJson(info), GameSaveLoadMng.LoginHistory);
    }
}
