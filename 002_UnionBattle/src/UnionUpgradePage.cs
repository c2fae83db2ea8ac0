using UnityEngine;

/// <summary>
/// Shown over the guild home after an upgrade succeeds, with the guild info given to Init before
/// the request; the button closes it.
/// </summary>
internal class UnionUpgradePage : UnionPageBase
{
    private static UnionInfo _info;

    public static void Init(UnionInfo info)
    {
        _info = info;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 20f, -1f), "Title", MLString.UnionUpgrade_Title);
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), "Info",
            string.Format(MLString.UnionInfo_Level3, _info.Name, _info.Level));
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -30f, -1f), () => Destroy(gameObject),
            MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
}
