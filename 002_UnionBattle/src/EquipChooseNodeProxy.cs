/*
 * Holds the data for one equipment row, so a list can rebuild the row on whichever EquipChooseNode
 * it binds to. CreateItem fills the proxy and creates a node when the caller passes none.
 * OnPrepareItem hands the proxy to the node's ApplyCardSetting.
 */
using System;

public class EquipChooseNodeProxy : EquipNodeProxyBase
{
    protected Action<OneEquipInfo> m_ChooseAct;

    protected string btnText;
    public string BtnText
    {
        get { return btnText; }
    }

    /// <summary>
    /// Read by ApplyCardSetting to grey out or restore the select button.
    /// </summary>
    public bool isGray;

    public bool showExtra;

    public Action<OneEquipInfo> ChooseAct
    {
        get { return m_ChooseAct; }
    }

    /// <summary>
    /// A null imp is replaced through the ref parameter by a new node with no proxy and Index -1,
    /// so the caller gets that node back.
    /// </summary>
    public static EquipChooseNodeProxy CreateItem(OneEquipInfo equipInfo, Action<OneEquipInfo> chooseAct, ref IUIListObject imp, string btnText = "",
        bool isGrey = false, bool showExtra = false, string extraText = "")
    {
        EquipChooseNodeProxy proxy = new EquipChooseNodeProxy();
        proxy.m_EquipInfo = equipInfo;
        proxy.m_ChooseAct = chooseAct;
        proxy.btnText = btnText;
        proxy.isGray = isGrey;
        proxy.showExtra = showExtra; 

        if (imp == null)
        {
            EquipChooseNode item = EquipChooseNode.CreateItem(equipInfo, chooseAct, null);
            imp = item;
            imp.Index = -1;

        }

        // The hint text is applied to every bound node, whether newly created or reused.
        EquipChooseNode chooseNode = imp as EquipChooseNode;
        if (chooseNode != null)
            chooseNode.ExtraText = extraText;

        proxy.SetImplement(imp);

        return proxy;
    }

    /// <summary>
    /// This overload builds new nodes with a comparison row. It leaves showExtra false and sets no
    /// hint text.
    /// </summary>
    public static EquipChooseNodeProxy CreateItem(OneEquipInfo equipInfo, OneEquipInfo maskEquip, Action<OneEquipInfo> chooseAct, ref IUIListObject imp, string btnText = "", bool isGrey = false)
    {
        EquipChooseNodeProxy proxy = new EquipChooseNodeProxy();
        proxy.m_EquipInfo = equipInfo;
        proxy.m_ChooseAct = chooseAct;
        proxy.btnText = btnText;
        proxy.isGray = isGrey;

        if (imp == null)
        {
            imp = EquipChooseNode.CreateItem(equipInfo, maskEquip, chooseAct, null);
            imp.Index = -1;
        }

        proxy.SetImplement(imp);

        return proxy;
    }

    /// <summary>
    /// The bound implementation must be an EquipChooseNode, otherwise the cast throws.
    /// </summary>
    protected override void OnPrepareItem()
    {
        ((EquipChooseNode)m_UIListObjImp).ApplyCardSetting(this);
    }
}
