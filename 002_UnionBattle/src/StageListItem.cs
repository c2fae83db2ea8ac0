using UnityEngine;

/// <summary>
/// A normal stage's row: the base row's bars, cost and rewards, with the button that opens the
/// stage's sweep panel.
/// </summary>
class StageListItem : StageListItemBase
{
    public override void Start2()
    {
        base.Start2();
        Descr = stageInfo.Descr;
        goBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(0f, -25.7722f, -5f), () =>
        {
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageID, GameDataMng.GameInfo.Version);
            // The sweep panel finds this page above it (its Parent).
            MyPanelBase.CreatePanel<ChuangGuan_SaoDang>(chuangGuanPage.transform).stageInfo = stageInfo;
        }, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30).Btn;
    }

    protected override void MidLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
    }
}
