/// <summary>
/// The choice between the strengthen screens whose back button leads here; back closes it.
/// </summary>
public class XunLianSelect : PageBase
{
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        // The back button runs DestroySelf and closes only this page; the empty string and null
        // fill the title's other slots.
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_XunLian, string.Empty, null, MLString.FAN_HUI, DestroySelf);
        // Each lambda calls CreatePage with true for its screen. The four buttons sit 30 units
        // apart, from y 45 down to -45, at the same x and z.
        ComUICtrl.CreateTexButton(gameObject, new UnityEngine.Vector3(0, 45, -5), () => CreatePage<XunLianPage>(true), MLString.XUN_LIAN, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new UnityEngine.Vector3(0, 15, -5), () => CreatePage<LiLianPage>(true), MLString.LiLian, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new UnityEngine.Vector3(0, -15, -5), () => CreatePage<XiLianPage>(true), MLString.XiLian, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new UnityEngine.Vector3(0, -45, -5), () => CreatePage<CuiLianPage>(true), MLString.cuilian, "CommonBtnUI/button_H");
    }
}
