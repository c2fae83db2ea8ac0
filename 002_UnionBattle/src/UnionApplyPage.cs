using LitJson;
using UnityEngine;

/// <summary>
/// List of players applying to join, as fetched by the guild home; back returns there. Each
/// applicant can be admitted or refused, and leaves the list once answered.
/// </summary>
internal class UnionApplyPage : UnionPageBase
{
    private UnionApplyItemSet itemSet;

    public override bool IsHelpBtnActive { get { return false; } }

    public void SetData(UnionApplyItemSet itemSet)
    {
        this.itemSet = itemSet;
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionApply);
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 72f, -1f), "Tip", MLString.UnionAdmit_Tip);
        float y = 60f;
        foreach (UnionMember member in itemSet.PlayerInfo.Values)
        {
            int uid = member.ID;
            GameObject row = ComUICtrl.CreateObj(gameObject, new Vector3(0f, y, -1f), "Applicant_" + uid);
            ComUICtrl.CreatText(row, new Vector3(-30f, 0f, -1f), "Name", member.NickName);
            ComUICtrl.CreateTexButton(row, new Vector3(25f, 0f, -1f), () =>
                {
                    WebRequestHelper.PromiseApply(msg => Answered(msg, row, true), GameDataMng.UserInfo.Union.ID, uid);
                }, MLString.UnionAdmit, "CommonBtnUI/button_H").gameObject.name = "Admit_" + uid;
            ComUICtrl.CreateTexButton(row, new Vector3(50f, 0f, -1f), () =>
                {
                    WebRequestHelper.PromiseRefuseApply(msg => Answered(msg, row, false), GameDataMng.UserInfo.Union.ID, uid);
                }, MLString.UnionAdmit_Not, "CommonBtnUI/button_H").gameObject.name = "Refuse_" + uid;
            y -= 12f;
        }
    }

    /// <summary>
    /// ErrorType "1" means the applicant has joined a guild already and "2" that the guild is full.
    /// </summary>
    private void Answered(JsonData msg, GameObject row, bool admitted)
    {
        string error = msg.ContainsKey("ErrorType") ? (string)msg["ErrorType"] : string.Empty;
        if (error == "1")
            ComUICtrl.CreatePopTip(MLString.UnionAdmit_Already);
        else if (error == "2")
        {
            ComUICtrl.CreatePopTip(MLString.UnionAdmit_NumLimit);
            return;
        }
        else if (admitted)
            ComUICtrl.CreatePopTip(MLString.UnionAdmit_Success);
        Destroy(row);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
