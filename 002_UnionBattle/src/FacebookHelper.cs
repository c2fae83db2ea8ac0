/*
 * Binds, unbinds and posts to Facebook through FbPlatform, reusing the server callbacks of
 * SocialNetworkHelper. OnBind ignores its argument and sends the current access token to the "sns"
 * service's "bindFacebook" action, whose reply goes to OnBindCallback. Unbind logs out locally,
 * asks the server to unbind and then refreshes the settings button.
 */
using LitJson;
using UnityEngine;

public class FacebookHelper : SocialNetworkHelper
{
    public FacebookHelper()
    {
    }

    public override void Init()
    {
        MyDebug.Log("FacebookHelper.Init");
    }

    public override void Bind()
    {
        FbPlatform.bindSNS();
    }

    public override void OnBind(string name)
    {
        MyDebug.Log("FacebookHelper OnBind");
        string token = FbPlatform.getAccessToken();
        new WebRequest("sns", "bindFacebook", this.OnBindCallback, "accessToken", token);
    }

    public override void Unbind()
    {
        FbPlatform.logOut();
        WebRequestHelper.UnBindWerBo(delegate(LitJson.JsonData data)
        {
            refleshWeiboButton();
        });
    }

    public override void Clear()
    {
        FbPlatform.logOut();
    }

    public override void Post(string message)
    {
        MyDebug.LogError("Post222");
        FbPlatform.post(message);
    }

    public override void OnPost()
    {
        base.OnPost();
    }
}
