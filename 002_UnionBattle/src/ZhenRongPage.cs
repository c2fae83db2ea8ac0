using UnityEngine;

/// <summary>
/// The line-up of one card group.
/// </summary>
public class ZhenRongPage : PageBase
{
    public int Group;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHEN_RONG, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        // One row per card of the line-up, with its equipment slots; the group's row is scrolled to.
        UIScrollList list = CreateScrollList(new Vector3(0, -10, -1), "ZhenRongList", new Vector2(133, 150), false);
        for (int i = 0; i < GameDataMng.UserInfo.usedCards.Count; i++)
        {
            ZhenRongItem item = ComUICtrl.CreateComponent<ZhenRongItem>(null, Vector3.zero);
            item.cardInfo = GameDataMng.UserInfo.usedCards[i];
            item.listIndex = i;
            item.changEquipAct = () => item.RedreshMainInfo(item.cardInfo);
            list.AddItem(item);
        }
        if (Group < list.Count)
        {
            list.ScrollToItem(Group, 0);
        }
    }
}
