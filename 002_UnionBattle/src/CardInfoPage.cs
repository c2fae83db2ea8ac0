using UnityEngine;

/// <summary>
/// One card's details (CardInfoPanel) over the current page; with Enabled false the card can only be looked at.
/// </summary>
public class CardInfoPage : PageBase
{
    public bool Enabled = true;
    /// <summary>
    /// Runs after the card is locked or unlocked from this page.
    /// </summary>
    public System.Action LockAction;

    OneCardInfo cardInfo;
    System.Action<OneCardInfo> changeAct;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(OneCardInfo cardInfo, System.Action<OneCardInfo> changeAct = null)
    {
        this.cardInfo = cardInfo;
        this.changeAct = changeAct;
    }

    public override void Start()
    {
        base.Start();
        CardInfoPanel panel = CreatePanel<CardInfoPanel>(transform, new Vector3(0, 0, -10));
        panel.Init(cardInfo, changeAct);
        panel.Enabled = Enabled;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -85, -20), DestroySelf, MLString.FAN_HUI, "CommonBtnUI/button_H");
    }
}
