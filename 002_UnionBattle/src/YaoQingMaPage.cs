/*
 * Lets the player type an invite code and send it to the server. The reply decides what shows:
 * either a failure tip, or a success tip along with the code now bound.
 */
using UnityEngine;

/// <summary>
/// The invite-code screen, opened over the advisor page: a field and a button that binds the typed
/// code; back closes it.
/// </summary>
public class YaoQingMaPage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString._YaoQiangMa_Page, string.Empty, null, MLString.FAN_HUI, DestroySelf);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 50, -5), "ShuoMing", MLString.YaoQingMa_ShuoMing);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 30, -5), "BangDing", MLString.YaoQingMa_BangDingYaoQingMa);
        UITextField field = ComUICtrl.CreatUITextField(gameObject, new Vector3(0, 15, -5), 300, 40, null);
        // This line stays empty until a bind succeeds.
        SpriteText bound = ComUICtrl.CreatText(gameObject, new Vector3(0, -30, -5), "DangQian", string.Empty);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -10, -5), () => WebRequestHelper.BindInviteCode(field.Text, msg =>
        {
            // A reply without "result", or with any value other than "Succeed", counts as a
            // failure. The bound line is then left unchanged.
            if (!msg.ContainsKey("result") || (string)msg["result"] != "Succeed")
            {
                ComUICtrl.CreatePopTip(MLString.YaoQingMa_TiShi);
                return;
            }
            ComUICtrl.CreatePopTip(MLString.CHENG_GONG);
            bound.Text = MLString.YaoQingMa_DangQianBangDing + " " + field.Text;
        }), MLString.YaoQingMa_FaSong);
    }
}
