using UnityEngine;

/// <summary>
/// One card's details (CardInfoPanel) over the current page, and its biography (CardLieZhuanPanel) in its
/// place while the LieZhuan button is on; with Enabled false the card can only be looked at.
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
    CardInfoPanel panel;
    CardLieZhuanPanel lieZhuan;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(OneCardInfo cardInfo, System.Action<OneCardInfo> changeAct = null)
    {
        this.cardInfo = cardInfo;
        this.changeAct = changeAct;
    }

    public override void Start()
    {
        base.Start();
        panel = CreatePanel<CardInfoPanel>(transform, new Vector3(0, 0, -10));
        panel.Init(cardInfo, changeAct);
        panel.Enabled = Enabled;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-45, -85, -20), SwitchLieZhuan, MLString.LieZhuan, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -85, -20), DestroySelf, MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    void SwitchLieZhuan()
    {
        panel.gameObject.SetActive(lieZhuan != null);
        if (lieZhuan != null)
        {
            Destroy(lieZhuan.gameObject);
            lieZhuan = null;
            return;
        }
        lieZhuan = CreatePanel<CardLieZhuanPanel>(transform, new Vector3(0, 0, -10));
        lieZhuan.Init(cardInfo);
    }
}
