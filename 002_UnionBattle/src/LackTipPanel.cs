using UnityEngine;

/// <summary>
/// Tells the player that the item mItemID is short. Closing it runs the update action given to
/// setData and removes the panel.
/// </summary>
public class LackTipPanel : MyPanelBase
{
    public int mItemID;

    public void setData(System.Action updateAction)
    {
        OneItemInfo info;
        string title = string.Empty;
        if (GameDataMng.GameInfo.Item.TryGetValue(mItemID, out info) && info != null)
        {
            title = info.Name;
        }
        ComUICtrl.CreateDialog(gameObject, MLString.DAO_JU_BU_ZU, null, () =>
        {
            if (updateAction != null)
            {
                updateAction();
            }
            Destroy(gameObject);
        }, null, null, -501, false, title);
    }
}
