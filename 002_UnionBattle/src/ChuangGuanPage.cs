using LitJson;
using UnityEngine;

/// <summary>
/// The stages of one chapter (big map) as a list: boss stages as StageListItemBoss rows, the others
/// as StageListItem rows with their sweep (ChuangGuan_SaoDang). It opens on the saved stage (PastStageID).
/// </summary>
public class ChuangGuanPage : PageBase
{
    /// <summary>
    /// What one run of a stage gave the user.
    /// </summary>
    public class DoStageUserGet
    {
        public int Exp;
        public int Gold;
    }

    int bigMapID;
    UIScrollList list;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    // The one caller passes false for the second argument.
    public void setBigMapID(int bigMapID, bool isGuide)
    {
        this.bigMapID = bigMapID;
    }

    public override void Start()
    {
        base.Start();
        CreateTitle2(gameObject, -10, MLString.GT_ZhuYe_RenWu, string.Empty, null, MLString.FAN_HUI, DestroySelf);
        list = CreateScrollList(70, -90, "StageList", 130);
        int pastStageID = UserSetting.getCurUserSetting().GetInt("PastStageID", 0, GameDataMng.GameInfo.Version);
        int snapIndex = 0;
        foreach (var midMap in GameDataMng.GameInfo.AllMapInfo[bigMapID].Values)
        {
            foreach (OneStageInfo stage in midMap.Values)
            {
                if (stage.ID > 900 != cMapMainUI.StageSelectChange)
                {
                    continue;
                }
                if (stage.ID == pastStageID)
                {
                    snapIndex = list.Count;
                }
                list.AddItem(CreateRow(stage));
            }
        }
        list.ScrollToItem(snapIndex, 0);
    }

    // A row is filled before it is enabled, since its OnEnable reads its stage.
    IUIListObject CreateRow(OneStageInfo stage)
    {
        GameObject obj = new GameObject(stage.IsBossStage != 0 ? "StageListItemBoss" : "StageListItem");
        obj.SetActive(false);
        StageListItemBase row;
        if (stage.IsBossStage != 0)
        {
            StageListItemBoss boss = obj.AddComponent<StageListItemBoss>();
            boss.setStageInfo(stage, this, false, false, win => UpdateSnappedItem(), null);
            row = boss;
        }
        else
        {
            row = obj.AddComponent<StageListItem>();
            row.setStageInfo(stage, this, false, false);
        }
        obj.SetActive(true);
        return row;
    }

    /// <summary>
    /// Redraws the stage row the list rests on.
    /// </summary>
    public void UpdateSnappedItem()
    {
        StageListItemBase item = list.SnappedItem as StageListItemBase;
        if (item != null)
        {
            item.UpdateData(true);
        }
    }

    /// <summary>
    /// Fights the saved stage (the sweep met its boss): the fight plays, then the row is redrawn.
    /// </summary>
    public void ChuangGuan()
    {
        int stageID = UserSetting.getCurUserSetting().GetInt("PastStageID", 0, GameDataMng.GameInfo.Version);
        WebRequestHelper.ChuangGuang(stageID, msg =>
        {
            BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
            CreatePage<BattlePage>(true).init(battleInfo, UpdateSnappedItem, FightFromType.ChuangGuanBoss);
        });
    }
}
