using LitJson;
using UnityEngine;

/// <summary>
/// Guild creation screen: a name and a sign, then one of the two ways to pay; back returns to the
/// guild search.
/// </summary>
internal class UnionCreatePage : UnionPageBase
{
    private SingleLineField nameField;
    private SingleLineField signField;

    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionCreate_Title);
        nameField = ComUICtrl.CreateComponent<SingleLineField>(transform, new Vector3(0f, 60f, -1f));
        nameField.gameObject.name = "UnionName";
        nameField.Width = 450f;
        nameField.MaxLength = 10;
        nameField.TipText = MLString.UnionCreate_TipText;
        signField = ComUICtrl.CreateComponent<SingleLineField>(transform, new Vector3(0f, 40f, -1f));
        signField.gameObject.name = "UnionSign";
        signField.Width = 450f;
        signField.TipText = MLString.UnionCreate_SignEditTip1;
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 15f, -1f), "Descr1", MLString.UnionCreate_Descr1);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, 3f, -1f), () => Create(PayType.YuanBao), MLString.UnionCreate_YuanBao, "CommonBtnUI/button_H");
        ComUICtrl.CreatText(gameObject, new Vector3(0f, -15f, -1f), "Descr2", MLString.UnionCreate_Descr2);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -27f, -1f), () => Create(PayType.YinLiang), MLString.UnionCreate_YinLiang, "CommonBtnUI/button_H");
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
    }

    /// <summary>
    /// ErrorType "1" means the name is taken and "2" that the player is in a guild already; on
    /// success the reply's UserInfo carries the new guild, and its hub opens.
    /// </summary>
    private void Create(PayType payType)
    {
        if (string.IsNullOrEmpty(nameField.Text))
        {
            ComUICtrl.CreatePopTip(MLString.UnionCreate_Empty);
            return;
        }
        WebRequestHelper.CreateUnion(payType, nameField.Text, signField.Text, msg =>
            {
                string error = msg.ContainsKey("ErrorType") ? (string)msg["ErrorType"] : string.Empty;
                if (error == "1")
                    ComUICtrl.CreatePopTip(MLString.UnionCreate_Repeat);
                else if (error == "2")
                    ComUICtrl.CreatePopTip(MLString.UnionCreate_Already);
                else if ((string)msg["result"] == "Succeed" && GameDataMng.UserInfo.Union.ID != 0)
                    UnionPage.Inst.SwitchPanel(UnionPanel.Home);
            });
    }
}
