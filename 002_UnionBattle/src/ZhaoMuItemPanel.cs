/*
 * Confirms using one recruit token. Start shows the token's name and count with a confirm button.
 * Use asks the server to spend one, then opens the recruit animation on the parent page and closes
 * this panel.
 */
using UnityEngine;

/// <summary>
/// Recruiting with a recruit token (items 110, 111, 112 for the three recruit houses): uses one and
/// plays the recruit.
/// </summary>
public class ZhaoMuItemPanel : ZhaoMuBasePanel
{
    public int daoJuID;
    public int itemNum;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 62, -1), "Title", GameDataMng.GameInfo.Item[daoJuID].Name + " x" + itemNum, Color.white, FontSize.SML);
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-40, -50, -1), Use, MLString.QUE_DING, "CommonBtnUI/button_H");
    }

    void Use()
    {
        // With a count of 0 or less, only the tip shows and no request is sent.
        if (itemNum <= 0)
        {
            ComUICtrl.CreatePopTip(MLString.ZhaoMuLing_BuZu);
            return;
        }
        // The parent page is taken before the request, because the callback opens the animation on
        // it and then destroys this panel.
        PageBase page = PageBase.getParentPage(gameObject);
        WebRequestHelper.ItemShiyongBtn(daoJuID, 1, msg =>
        {
            ZhaoMuAnimationUI anim = page.CreatePage<ZhaoMuAnimationUI>(true);
            anim.recuritInfo = GameDataMng.JsonToObject<ZhaoMuItem.RecuritRet>(msg);
            // houseType is the item ID minus 109, so 110 gives 1 and 112 gives 3.
            anim.houseType = daoJuID - 109;
            DestroySelf();
        });
    }
}
