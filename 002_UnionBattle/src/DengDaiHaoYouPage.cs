/// <summary>
/// The pending friend invites; its back button runs the action set by SetBackAction.
/// </summary>
public class DengDaiHaoYouPage : PageBase
{
    System.Action backAction;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void SetBackAction(System.Action action)
    {
        backAction = action;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.DengDaiHaoYou_TiShi, string.Empty, null, MLString.FAN_HUI, () =>
        {
            if (backAction != null)
            {
                backAction();
            }
        });
    }
}
