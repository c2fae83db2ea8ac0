using System;
using UnityEngine;

/// <summary>
/// One chapter's mark on the stage map: tapping it shows the chapter's info and moves the selection
/// to it; the chapter of the saved stage starts selected.
/// </summary>
public class cMapMainUiTask : MyPanelBase
{
    int bigMapID;
    Action<int> showInfo;
    Action<Vector3, int> select;
    int pastStageID;

    public void SetData(int bigMapID, Action<int> showInfo, Action<Vector3, int> select, int pastStageID)
    {
        this.bigMapID = bigMapID;
        this.showInfo = showInfo;
        this.select = select;
        this.pastStageID = pastStageID;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateImageButton(gameObject, Vector3.zero, "RenWu/task", OnTap, string.Format(MLString.DI_JI_ZHANG, bigMapID));
        if (GameInfoHelp.GetBigMapIDFromStage(pastStageID) == bigMapID)
        {
            OnTap();
        }
    }

    void OnTap()
    {
        MainMenuMeths.curBigMapID = bigMapID;
        showInfo(bigMapID);
        select(transform.localPosition, bigMapID);
    }
}
