using UnityEngine;

/// <summary>
/// The guide's chapter card, shown over the page when a chapter is entered for the first time; a tap
/// on the screen removes it.
/// </summary>
public class GuideZhangJie : MyPanelBase
{
    int bigMapID;

    public void Init(int bigMapID)
    {
        this.bigMapID = bigMapID;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, -300), 0.7f);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 20, -310), "ZhangJie", string.Format(MLString.DI_JI_ZHANG, bigMapID), Color.white, FontSize.TITLE);
        ComUICtrl.CreateBlinkBase(gameObject, DestroySelf, 0, 1, MLString.DIAN_JI_PING_MU_JI_XU, new Vector3(1, 1, 1), -320, -45);
    }
}
