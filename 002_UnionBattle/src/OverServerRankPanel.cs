/*
 * A leaderboard panel with four tab buttons; each tab requests a different ranking from the server
 * and refills a scroll list of OverServerRankItem rows. Start draws the column headers over a
 * background, creates the list, and selects tab 0. The JSON reply becomes a dictionary of
 * MsgFormat records. Rows are added in the dictionary's enumeration order, then blank rows are
 * appended until maxNum is reached. On tab 0, the first row added gets a highlight border.
 */
using LitJson;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class OverServerRankPanel : PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    private UIScrollEffectList rankList;
    private int curIndex = -1;
    /// <summary>
    /// Padding target: 26 rows on tab 0 and 25 on the others. For example, 10 players on tab 2
    /// leave 15 blank rows.
    /// </summary>
    private int maxNum
    {
        get
        {
            if (curIndex == 0)
            {
                return 26;
            }
            else
            {
                return 25;
            }
        }
    }
    private List<TexStateButton> tabBtnList = new List<TexStateButton>();

    public override void Start()
    {
        base.Start();
        CreateTabs(this.gameObject);

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, 4.2f, 1f), "Union/Battle/result_bg3");

        Goblin top = Goblin.CreateSimple(bg.transform, new Vector3(0f,70,-220f),"HuoDong/OverServer/top");

        float offsetY = 0.53f;
        //排名 得分 服务器名字 昵称
        ComUICtrl.CreatText(top.gameObject, new Vector3(-55f, offsetY, -1f),"RankTop", MLString.OverServer_RankText);
        ComUICtrl.CreatText(top.gameObject, new Vector3(-27.5f, offsetY, -1f), "ScoreTop", MLString.OverServer_PointText);
        ComUICtrl.CreatText(top.gameObject, new Vector3(9f, offsetY, -1f), "NameTop", MLString.OverServer_NameText);
        ComUICtrl.CreatText(top.gameObject, new Vector3(50f, offsetY, -1f), "ServerTop", MLString.OverServer_ServerText);

        this.rankList = this.CreateScrollEffectList<UIScrollEffectList>(68.8f, (-30.5f - 27),"RankList",133.3f);
        SwitchTab(0);
    }

    private void CreateTabs(GameObject parent)
    {

        var tabObj = ComUICtrl.CreateObj(parent, new Vector3(0, -63, -220), "TabObj", false);
        // The four tabs are a fixed count here, with labels "paihang_0" to "paihang_3", placed at
        // x = -50 + 33.3 * i.
        for (int i = 0; i < 4; ++i)
        {
            // A per-iteration copy, so each button's lambda keeps its own index rather than the
            // shared loop variable.
            int temp = i;
            tabBtnList.Add(ComUICtrl.CreateTexStateButton(tabObj, new Vector3(-50 + 33.3f * i, 0f), "CommonBtnUI/button_yellow", () => SwitchTab(temp), "paihang_" + i, FontSize.None, 100, 0f, false));
        }
    }

    private void SwitchTab(int idx)
    {
        if (curIndex != idx)
        {
            // curIndex is updated before the request, so when ResetList handles the reply, maxNum
            // and the highlight rule follow the new tab.
            SetBtnState(curIndex = idx);
            // ResetList(JsonData) is the reply handler, and idx tells the server which ranking to
            // return.
            WebRequestHelper.OverServerGetRank(ResetList, idx);
        }
    }

    private void SetBtnState(int index)
    {
        for (int i = 0; i < tabBtnList.Count; ++i)
        {
            if (i == index)
            {
                tabBtnList[i].SetButtonState(2);
            }
            else
            {
                tabBtnList[i].SetButtonState(1);
            }
        }
    }

    private void ResetList(JsonData msg)
    {
        // Only the dictionary values are used; the int keys are ignored.
        ResetList(GameDataMng.JsonToObject<Dictionary<int, MsgFormat>>(msg));
    }

    private void ResetList(Dictionary<int,MsgFormat> players)
    {
        this.rankList.ClearList(true);
        foreach(var player in players)
        {
            // Only when tab 0 is active and the list is still empty, so only the first row added,
            // gets the highlight.
            AddOneItem(player.Value, curIndex == 0 && rankList.Count == 0);
        }

        // Padding only adds rows. A reply with more entries than maxNum keeps every row; for
        // example, 30 players on tab 1 give 30 rows.
        while (rankList.Count < maxNum)
        {
            AddOneItem(null);
        }
    }

    private void AddOneItem(MsgFormat playerInfo,bool highLight = false)
    {
        var item = ComUICtrl.CreateComponent<OverServerRankItem>(null,Vector3.zero);
        if (highLight)
        {
            // A 652×54 border at z -1, in front of the row contents.
            Goblin.CreateSimple(item.transform, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 652, 54), "MeTip").transform.localPosition = new Vector3(0f, 0f, -1f);
        }
        this.rankList.AddItem(item);
        item.SetInfo(playerInfo);
    }

    /// <summary>
    /// One ranking entry from the server reply. The row displays Rank, points, nickname and
    /// serverid.
    /// </summary>
    public class MsgFormat
    {
        public int Rank;
        public int points;
        public string nickname;
        public string serverid;
        public int id;
        public int userid;
    }
}
