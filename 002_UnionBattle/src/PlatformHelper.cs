/*
 * Base for each per-platform helper. By default, the virtual Init, Login, Logout, SwitchAccount
 * and EnterUserCenter forward to the imp methods, which call one Android Java object held in a
 * static field. Init must run first, because only impInitSdk creates that object and the other imp
 * methods use it. Subclasses implement OnLogin and may override the rest. The class also creates
 * the version-update UI once.
 */
using UnityEngine;
using LitJson;

public abstract class PlatformHelper
{
    /// <summary>
    /// Guards OnCheckUpdate so the update UI is created only once. The CheckUpdateState setter can
    /// clear it to allow another attempt.
    /// </summary>
    protected bool isCheckUpdate = false;
    public abstract void OnLogin(string data);

    //extra info
    public const int eExtraInfo_ServerName = 0;
    public const int eExtraInfo_RoleName = 1;

    protected PlatformHelper() { }

    /// <summary>
    /// Static, so one Java object is shared by all helper instances. It stays null until impInitSdk
    /// runs.
    /// </summary>
    private static AndroidJavaClass platHelperJavaClass = null;

    // 初始化sdk
    public virtual void Init() {
        impInitSdk();
    }

    //直接登录
    public virtual void Login() {
        impLogin(false); 
    }

    public virtual bool IsLogin() {
        return false;
    }

    //自动登录
    public virtual void QuickLogin() {
    }

    //退出帐户
    public virtual void Logout() { 
        impLogout(); 
    }

    //切换帐户
    public virtual void SwitchAccount() { 
        impLogin(true); 
    }

    //用户中心
    public virtual void EnterUserCenter() { 
        impEnterUserCenter(); 
    }

    public bool CheckUpdateState {
		set {
            isCheckUpdate = value;
		}
	}
	public virtual void CheckUpdate() {
		OnCheckUpdate (string.Empty);
	}
	public virtual void OnCheckUpdate(string receipt) {
        if (!isCheckUpdate)
        {
            isCheckUpdate = true;
            // If a page named "CheckVersionUpdatePage" exists, the UpdateVersion panel goes under
            // it at 200 units along Vector3.back (z = -200). Otherwise a new ExtDataUp page is
            // created at the root.
            GameObject page = GameObject.Find("CheckVersionUpdatePage");
			if (page != null) {
				MyPanelBase.CreatePanel<UpdateVersion> (page.transform, Vector3.back * 200);
			} else {
				PagesRoot.CreatePageAtRoot<ExtDataUp> ();
			}
        }
    }

    public virtual void OnLogout() {}

    // 绑定帐户
    public virtual void Bind() { }
    public virtual void OnBind(string data) { }
    public virtual bool IsBind() { return false; }

    public virtual void Analysis(int eventId) { }

    protected void refleshAccountButton()
    {
        GameObject go = GameObject.Find("SettingPage");
        if (go != null)
        {
            go.SendMessage("RefleshAccountButton");
        }
    }

    protected void impInitSdk()
    {
        platHelperJavaClass = new AndroidJavaClass("com.lorberen.platform.platHelper");
        platHelperJavaClass.CallStatic("InitSDK");
    }

    protected void impLogin(bool bForce)
    {
        // bForce is true when called from SwitchAccount and false when called from Login.
        platHelperJavaClass.CallStatic("Login", bForce);
    }

    protected void impLogout()
    {
        platHelperJavaClass.CallStatic("Logout");
    }

    protected string impGetSID()
    {
        string sid = platHelperJavaClass.CallStatic<string>("GetSessionId");
        
        return sid;
    }

    protected void impEnterUserCenter()
    {
        platHelperJavaClass.CallStatic("EnterUserCenter");
    }

    protected bool impGetDebugMode() {
        return platHelperJavaClass.CallStatic<bool>("GetDebugMode");
    }

    public void SetExtraInfo(int id, string val)
    {
    }
	
}
