/// <summary>
/// Smelting of one item of equipment; changeAct runs with the item when it changes.
/// </summary>
public class RongLianPage : PageBase
{
    OneEquipInfo equip;
    System.Action<OneEquipInfo> changeAct;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(OneEquipInfo equip, System.Action<OneEquipInfo> changeAct)
    {
        this.equip = equip;
        this.changeAct = changeAct;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, equip.Name, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
    }
}
