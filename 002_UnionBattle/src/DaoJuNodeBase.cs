using UnityEngine;

/// <summary>
/// Base of the item rows in the shop lists: background, item picture, name and description from
/// itemInfo. Subclasses add the price at (x1, y2) and their button at btnPos.
/// </summary>
public class DaoJuNodeBase : UIEffectListItem
{
    protected float x1 = -33.13210f;
    protected float y2 = -10.75173f;
    protected Vector3 btnPos = new Vector3(40.50546f, -11.71451f, -2f);

    protected OneItemInfo itemInfo;

    Goblin daoJuImg;
    SpriteText daoJuName;
    SpriteText daoJuInfo;

    public override void Start2()
    {
        base.Start2();
        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
        daoJuImg = Goblin.Create(GB_Bg.transform, "DaoJu", new Vector3(-50.29294f, 0, -1f), gbd_comm.DaoJu);
        daoJuImg.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        daoJuName = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-25.41469f, 14.45087f, -1f), "daoJuName", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        daoJuInfo = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x1, 8.492676f, -1f), "daoJuInfo", string.Empty, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90, 0, true);
        if (itemInfo != null)
        {
            setItemInfo();
        }
    }

    /// <summary>
    /// Shows itemInfo, building the row first if it has not started; reused rows call it again
    /// after changing itemInfo.
    /// </summary>
    protected void setItemInfo()
    {
        if (!m_started)
        {
            Start();
        }
        daoJuImg.SetCellTexture("DaoJu/" + itemInfo.Image, 1, 0);
        daoJuName.Text = itemInfo.Name;
        daoJuInfo.Text = itemInfo.Descr;
    }
}
