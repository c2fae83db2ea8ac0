/*
 * Drives the guild search. Start builds the key field and buttons and at once sends UnionFind with
 * an empty key, so a list shows before any search. Find repeats the request with the typed key.
 * Both replies go to ShowList, which replaces the previous list object with rows whose view and
 * apply buttons capture their guild ID. View opens an overlay above the page, and Apply reports
 * only through a pop tip.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Guild search screen, shown to a player in no guild; back returns to the main page. It lists the
/// guilds that match the key, each with a view and an apply button, and leads to guild creation.
/// </summary>
internal class UnionFindPage : UnionPageBase
{
    private SingleLineField keyField;
    private GameObject listObj;

    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionFind_Title);
        keyField = ComUICtrl.CreateComponent<SingleLineField>(transform, new Vector3(-20f, 70f, -1f));
        keyField.gameObject.name = "FindKey";
        keyField.Width = 300f;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(45f, 70f, -1f), Find, MLString.UnionFind, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -60f, -1f), () =>
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.Create);
            }, MLString.UnionCreate, "CommonBtnUI/button_H");
        // Find refuses an empty key, so only this first request sends one, with page 0.
        WebRequestHelper.UnionFind(string.Empty, 0, ShowList);
    }

    public override void BackCallback()
    {
        // Back leaves the guild screens through the main menu rather than switching to another
        // guild panel.
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    private void Find()
    {
        // An empty key stops here with a tip, and no request is made.
        if (string.IsNullOrEmpty(keyField.Text))
        {
            ComUICtrl.CreatePopTip(MLString.UnionFind_KeyEmpty);
            return;
        }
        WebRequestHelper.UnionFind(keyField.Text, 0, ShowList);
    }

    /// <summary>
    /// The reply holds the found guilds under "UnionList", keyed by number.
    /// </summary>
    private void ShowList(JsonData msg)
    {
        if ((string)msg["result"] != "Succeed")
        {
            ComUICtrl.CreatePopTip(MLString.UnionFind_Failure);
            return;
        }
        // The old list is removed only after a successful reply, so a failed search keeps the
        // previous rows and repeated searches do not pile up rows.
        Destroy(listObj);
        listObj = ComUICtrl.CreateObj(gameObject, Vector3.zero, "UnionList");
        // A reply without UnionList counts as no match and falls to the empty tip below.
        Dictionary<int, UnionInfo> unions = msg.ContainsKey("UnionList")
            ? GameDataMng.JsonToObject<Dictionary<int, UnionInfo>>(msg["UnionList"]) : new Dictionary<int, UnionInfo>();
        if (unions.Count == 0)
        {
            ComUICtrl.CreatText(listObj, new Vector3(0f, 30f, -1f), "EmptyTip", MLString.UnionFind_EmptyTip);
            return;
        }
        float y = 50f;
        foreach (UnionInfo union in unions.Values)
        {
            // Copied into a local so that each row's button lambdas keep their own guild ID.
            int unionID = union.ID;
            GameObject row = ComUICtrl.CreateObj(listObj, new Vector3(0f, y, -1f), "Union_" + unionID);
            ComUICtrl.CreatText(row, new Vector3(-40f, 0f, -1f), "Name", string.Format(MLString.UnionInfo_Level3, union.Name, union.Level));
            ComUICtrl.CreatText(row, new Vector3(0f, 0f, -1f), "Member", union.MemberShowStr);
            ComUICtrl.CreateTexButton(row, new Vector3(30f, 0f, -1f), () => View(unionID), MLString.CHA_KAN, "CommonBtnUI/button_H").gameObject.name = "View_" + unionID;
            ComUICtrl.CreateTexButton(row, new Vector3(55f, 0f, -1f), () => Apply(unionID), MLString.Union_ApplyUnion, "CommonBtnUI/button_H").gameObject.name = "Apply_" + unionID;
            // Rows step down 14 from y 50, so the fifth guild sits at -6.
            y -= 14f;
        }
    }

    /// <summary>
    /// The reply holds the guild under "Union", as the sign-in does.
    /// </summary>
    private void View(int unionID)
    {
        WebRequestHelper.UnionGetInfo(unionID, msg =>
            {
                UnionInfo union = GameDataMng.JsonToObject<UnionInfo>(msg["Union"]);
                // Placed at z -10 so that the overlay and its half-dark background sit in front of
                // the list. The return button destroys only this overlay.
                GameObject infoObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -10f), "InfoObj");
                ComUICtrl.CreatBlackBgFullScreen(infoObj, Vector3.zero, 0.5f);
                ComUICtrl.CreatText(infoObj, new Vector3(0f, 30f, -1f), "Name", string.Format(MLString.UnionInfo_Level3, union.Name, union.Level));
                ComUICtrl.CreatText(infoObj, new Vector3(0f, 18f, -1f), "Chairman", string.Format(MLString.UnionChief, MLString.COMMON_YELLOW, MLString.COMMON_WHITE + union.ChairmanName));
                ComUICtrl.CreatText(infoObj, new Vector3(0f, 6f, -1f), "Member", union.MemberShowStr);
                ComUICtrl.CreatText(infoObj, new Vector3(0f, -6f, -1f), "Notice", union.Notice ?? string.Empty);
                // Applying from the overlay leaves it open, and the outcome comes as a pop tip.
                ComUICtrl.CreateTexButton(infoObj, new Vector3(-25f, -25f, -1f), () => Apply(unionID), MLString.Union_ApplyUnion, "CommonBtnUI/button_H");
                ComUICtrl.CreateTexButton(infoObj, new Vector3(25f, -25f, -1f), () => Destroy(infoObj), MLString.FAN_HUI, "CommonBtnUI/button_H");
            });
    }

    /// <summary>
    /// ErrorType "1" means the guild is full and "2" that the player has applied already.
    /// </summary>
    private void Apply(int unionID)
    {
        WebRequestHelper.UnionApplyFor(unionID, msg =>
            {
                string error = msg.ContainsKey("ErrorType") ? (string)msg["ErrorType"] : string.Empty;
                // Only ErrorType is checked. Any value other than 1 or 2, or no ErrorType at all,
                // falls to the success tip.
                if (error == "1")
                    ComUICtrl.CreatePopTip(MLString.UnionApply_Full);
                else if (error == "2")
                    ComUICtrl.CreatePopTip(MLString.UnionApply_Repeat);
                else
                    ComUICtrl.CreatePopTip(MLString.UnionApply_Success);
            });
    }
}
