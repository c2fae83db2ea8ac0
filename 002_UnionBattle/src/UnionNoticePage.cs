/*
 * Shows the union's notices ten per page, newest first, with previous/next arrows and a page
 * counter. Start sends one request for this union's notices; the callback stores them and renders
 * page 1. Every page change calls addItem again, which clears the list, takes that page's slice of
 * the cached notices and rebuilds the footer. Paging makes no further server request, and nowPage
 * holds the current page across these rebuilds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

internal class UnionNoticePage : UnionPageBase
{
    /// <summary>
    /// Read once when the page object is created, and sent with the notice request.
    /// </summary>
    private int union_id = GameDataMng.UserInfo.Union.ID;
    private List<UnionGongGaoItem> Notices = new List<UnionGongGaoItem>();
    private UIScrollList unionList;
    private GameObject pager;
    private int nowPage = 1;
    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionNotice);
        Goblin tiaoBg = Goblin.CreateSimple(transform, new Vector3(0f, 84.73618f, -201f), "CommonBg/tiaotiao_bg");
        ComUICtrl.CreatText(tiaoBg.gameObject, new Vector3(0f, 0f, -1f),
            "tip", MLString.UnionNotice_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center);
        unionList = CreateScrollList(79.11403f, -480f / UIManager.ScreenPos2LocalPos + 45,"UnionList", 80 + 55);
        Rect clickRect = new Rect(0, 0, 640, 960);

        getServerData();
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    private void getServerData()
    {
        int prePage = 10;//一页展示物品数量
        WebRequestHelper.GetUnionNotice((msg)=>{
            UnionNotice data = GameDataMng.JsonToObject<UnionNotice>(msg);
            // Replaces any earlier list rather than merging into it.
            Notices = new List<UnionGongGaoItem>(data.Notice.Values.ToList<UnionGongGaoItem>());
            addItem(1, prePage);
        }, union_id, 0);
    }

    /// <summary>
    /// index is the 1-based page number. For 23 notices at 10 per page, page 3 gives skip 20 and
    /// take 23-20=3, and pageCount is ceil(2.3)=3. Pages 1 and 2 each take a full 10.
    /// </summary>
    private void addItem(int index, int prePage)
    {
        unionList.ClearList(true);
        if (Notices.Count > 0) {
            // Sorts by Time descending so the newest notice comes first; the same order holds on
            // every render, so page slices line up.
            Notices.Sort((UnionGongGaoItem x, UnionGongGaoItem y) => {
                return Comparer<int>.Default.Compare(y.Time, x.Time);
            });//进行排序
            int take = (Notices.Count - ((index - 1) * prePage) > prePage) ? prePage : (Notices.Count - ((index - 1) * prePage));
            int skip = (index - 1) * prePage;
            MyDebug.Log("NowPage:" + nowPage);
            MyDebug.Log("Count:" + Notices.Count);
            MyDebug.Log("Skip:" + skip);
            MyDebug.Log("Take:" + take);
            List<UnionGongGaoItem> items = Notices.GetRange(skip, take);//需要展示的物品
            //加载要展示的物品
            foreach (UnionGongGaoItem item in items) {
                var itemObj = ComUICtrl.CreateComponent<UnionNoticeItem>(null);
                itemObj.setData(item);
                unionList.AddItem(itemObj);
            }
            //展示页脚
            int pageCount = (int)Math.Ceiling(Notices.Count * 1.0f / prePage);
            // Removes the previous footer before building a new one, so arrows do not stack on
            // each page change.
            UnityEngine.Object.Destroy(pager);//销毁上一个翻页页脚
            pager = ComUICtrl.CreateObj(this.gameObject, new Vector3(0f, -61.37463f, -200f), "pager");
            //上一页
            TexButton up = ComUICtrl.CreateTexButton(pager.gameObject, new Vector3(-30f, 0, -1f), ()=> {
                // Stays on page 1 when already there, but still re-renders.
                if (nowPage - 1 >= 1) {
                    nowPage -= 1;
                }
                addItem(nowPage, prePage);
            }, string.Empty, "CommonBg/jiantou", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
            up.transform.Rotate(new Vector3(0, 0, 180));
            //下一页
            TexButton down = ComUICtrl.CreateTexButton(pager.gameObject, new Vector3(30, 0, -1f), ()=> {
                // pageCount is captured from this render, and the page never moves past it.
                if (nowPage + 1 <= pageCount) {
                    nowPage += 1;
                }
                addItem(nowPage, prePage);
            }, string.Empty, "CommonBg/jiantou", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
            //中间页码
            ComUICtrl.CreatText(pager.gameObject, new Vector3(0, 0, -1f), "pageinfo", string.Format("{0}/{1}", nowPage, pageCount), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
            //底部分隔符
            Goblin icon_liebiao=Goblin.CreateSimple(pager.transform, new Vector3(-15, 0, 0f), "CommonBg/tiaotiao_botton");
            Goblin icon_liebiao2 = Goblin.CreateSimple(pager.transform, new Vector3(15, 0, 0f), "CommonBg/tiaotiao_botton");
            icon_liebiao2.transform.Rotate(new Vector3(0, 0, 180));
            // On the first or last page that arrow is grayed and its callback removed; with a
            // single page both arrows are.
            if (nowPage == 1) {
                up.SetGray();
                up.ButtonCallBack = null;
            }
            if (nowPage == pageCount) {
                down.SetGray();
                down.ButtonCallBack = null;
            }

        } else {
            // With no notices, a placeholder text is shown instead of rows and footer.
            ComUICtrl.CreatText(this.gameObject, new Vector3(0f, 0f, -1f), "noNotice", MLString.UnionNotice_Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
        }
    }

}
