using UnityEngine;

/// <summary>
/// Asks the player for a new name; EndAction runs when the page closes. IsSingle: opened on its own, not from the settings.
/// </summary>
public class ChangeNamePage : PageBase
{
    public bool IsSingle;
    public System.Action EndAction;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateInputBox(gameObject, MLString.NI_CHENG, string.Empty, MLString.QUE_DING,
            name => WebRequestHelper.ChangeName(name, msg => Close()));
    }

    void Close()
    {
        DestroySelf();
        if (EndAction != null)
        {
            EndAction();
        }
    }
}
