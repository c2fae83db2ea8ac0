/*
 * Receives messages by method name on a scene object and forwards each one to the helper held by
 * SocialNetworkFactory, calling the helper's Init in Start. OnBindSNSError drops its argument.
 * OnPostError shows the error text in a dialog only when the text is not null or empty, then calls
 * the helper's OnPostError.
 */
using UnityEngine;

public class SocialNetworkListener : MonoBehaviour
{
    private void Start()
    {
        SocialNetworkFactory.getSocialNetworkHelper().Init();
    }

    private void OnBindSNS(string name)
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnBind(name);
    }

    private void OnBindSNSDidCancel()
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnBindDidCancel();
    }

    private void OnBindSNSError(string name)
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnBindError();
    }

    private void OnPost()
    {
        SocialNetworkFactory.getSocialNetworkHelper().OnPost();
    }

    private void OnPostError(string error)
    {
        if (!string.IsNullOrEmpty(error))
        {
            ComUICtrl.CreateDialogTip(base.gameObject, error, null, null, string.Empty);
        }
        SocialNetworkFactory.getSocialNetworkHelper().OnPostError();
    }
}
