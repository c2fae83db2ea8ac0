/*
 * Compares the two sides of a fight from a BattleInfo that SetData has to supply before Start
 * builds the panel. Each row sums one stat over every attacking card and every defending card,
 * then hands the two totals to the shared compare bar.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After a fight: both sides' total HP, attack and defence set against each other; tapping close removes it.
/// </summary>
public class MilitaryComparePanel : MyPanelBase
{
    BattleInfo battleInfo;

    public void SetData(BattleInfo battleInfo)
    {
        this.battleInfo = battleInfo;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.5f);
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "CommonBg/MsgBoxBg_Big");
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 60, -1), "Title", MLString.MilitaryCOMPARE, Color.white, FontSize.SML);
        // Rows sit 30 units apart, and each label sits 10 units above its bar.
        AddRow(bg, 30, MLString.QUAN_WU_SHENG_MING_LI, c => c.HP);
        AddRow(bg, 0, MLString.QUAN_WU_JIANG_GONG_JI_LI, c => c.Attack);
        AddRow(bg, -30, MLString.QUAN_WU_FANG_YU_LI, c => c.Defense);
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(0, -55, -1), DestroySelf, MLString.GUAN_BI);
    }

    void AddRow(Goblin bg, float y, string name, System.Func<BattleCardInfo, int> value)
    {
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, y + 10, -1), name, name, Color.white, FontSize.SML);
        UnionBattle.Common.CreateCompareBar(bg.transform, new Vector3(0, y, -1), Sum(battleInfo.attackCards, value), Sum(battleInfo.defenseCards, value));
    }

    /// <summary>
    /// Adds one stat over all cards of a side, so an empty side gives 0; for example, cards with HP
    /// 120 and 80 give 200.
    /// </summary>
    static int Sum(Dictionary<int, BattleCardInfo> cards, System.Func<BattleCardInfo, int> value)
    {
        int sum = 0;
        foreach (BattleCardInfo card in cards.Values)
        {
            sum += value(card);
        }
        return sum;
    }
}
