/*
 * Binds a Weibo account by asking the player to type a name and an id, then sends them to the
 * server. Bind opens an input box, and its text is routed back into OnBind through the factory's
 * shared helper. Post goes straight to OnPost, which settles any pending bonus reward. Unbind
 * calls the "sns" service's "unbind" action before refreshing the settings button.
 */
using System;
using LitJson;
using UnityEngine;

public class SinaWeiboHelper : SocialNetworkHelper
{
    public SinaWeiboHelper()
    {
    }

    private static void SinaWeiboInit(string key, string secret, string redirectURI)
    {
    }

    private static void SinaWeiboLogIn()
    {
        // The typed text goes through SocialNetworkFactory rather than to this instance, so it
        // reaches whichever helper the factory holds.
        ComUICtrl.CreateInputBox(PagesRoot.instance.gameObject, "绑微博", "格式：yourname;123456", MLString.QUE_DING, delegate(string s)
        {
            SocialNetworkFactory.getSocialNetworkHelper().OnBind(s);
        });
    }

    private static void SinaWeiboFollow(long uid, string name)
    {
    }

    private static void SinaWeiboLogOut()
    {
    }

    private static void SinaWeiboPost(string text)
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnPost();
    }

    public override void Init()
    {
        MyDebug.Log("SinaWeiboHelper.Init");
        SinaWeiboInit(SinaWeiboHelper.kAppKey, SinaWeiboHelper.kAppSecret, SinaWeiboHelper.kAppRedirectUri);
    }

    public override void Bind()
    {
        SinaWeiboLogIn();
    }

    public override void OnBind(string nameAndId)
    {
        MyDebug.Log(nameAndId);
        // The text is split on ';' and needs at least two parts. "abc;42" gives name "abc" and id
        // "42", and any extra parts are dropped. "abc" alone goes to OnBindError.
        string[] tokens = nameAndId.Split(new char[]
		{
			';'
		});
        MyDebug.Log(tokens.Length);
        if (tokens.Length < 2)
        {
            this.OnBindError();
            return;
        }
        string name = tokens[0];
        string id = tokens[1];
        this.Follow();
        WebRequestHelper.BindWeiBo(name, id, this.OnBindCallback);
    }

    public override void OnBindDidCancel()
    {
        base.OnBindDidCancel();
    }

    public override void OnBindError()
    {
        base.OnBindError();
    }

    public override void Follow()
    {
        SinaWeiboHelper.SinaWeiboFollow(SinaWeiboHelper.kLorberenUid, SinaWeiboHelper.kLorberenName);
    }

    public override void Unbind()
    {
        SinaWeiboHelper.SinaWeiboLogOut();
        new WebRequest("sns", "unbind", delegate(LitJson.JsonData data)
        {
            refleshWeiboButton();
        }, new string[0]);
    }

    public override void Clear()
    {
        SinaWeiboHelper.SinaWeiboLogOut();
    }

    public override void Post(string text)
    {
        SinaWeiboHelper.SinaWeiboPost(text);
    }

    public override void OnPost()
    {
        base.OnPost();
    }

    private static readonly string kAppKey = "YOUR_APP_KEY";

    private static readonly string kAppSecret = "YOUR_APP_SECRET";

    private static readonly string kAppRedirectUri = "http://www.lorberen.example/wpsg/index.html";

    private static readonly long kLorberenUid = 0L;

    private static readonly string kLorberenName = "示例工作室";
}
