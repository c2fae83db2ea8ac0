/// <summary>
/// The boss challenge screen, opened over the stage map; back closes it.
/// </summary>
public class BossChallengePage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_HuoDong, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
