/*
 * Shows the guild's news feed as a two-line marquee. Start downloads the notices, sorts them
 * oldest first and keeps the newest timestamp, and Update polls every 500 frames passing that
 * timestamp. GetNextNotice serves the list three at a time by a 1-based index. It drops a batch of
 * three once more notices exist behind it, and stops auto scrolling when the list runs out.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

class UnionGongGaoItem
{
    public int UserID;
    public string Title;
    public string Content;
    public int Time;
}
class UnionNotice
{
    /// <summary>
    /// Deserialized notice map; only its values are used, and their order comes from the Time sort
    /// applied afterwards.
    /// </summary>
    public Dictionary<int, UnionGongGaoItem> Notice;
}

class UnionGongGaoMarqueeEffect : MarqueeEffect<UnionGongGaoMarqueeItem>
{
    private int NoticesCount = 0;
    /// <summary>
    /// Timestamp of the newest notice held, passed to GetUnionNotice on each poll; the first
    /// request in Start passes 0.
    /// </summary>
    private int time = 0;
    private string color = "[#ffffff]";//公告颜色
    /// <summary>
    /// Read when the component is created, so GameDataMng.UserInfo.Union must already be set by
    /// then.
    /// </summary>
    private int union_id = GameDataMng.UserInfo.Union.ID;
    List<UnionGongGaoItem> Notices = new List<UnionGongGaoItem>();//公告List
    /// <summary>
    /// Frame counter for polling; at 500 a request is sent and the counter reset.
    /// </summary>
    int datle = 0;
    bool isRemove = true;
    string lastStr;
    protected override int MesShowLineNum
    {
        get
        {
            return 2;
        }
    }

    protected override int ShowRate
    {
        get
        {
            return 40;
        }
    }

    protected override void Start()
    {
        base.Start();

        ComUICtrl.CreateBGButton(gameObject, new Rect(-65, 10, 130, 25f), () =>
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.Notice);
            }).transform.localPosition += Vector3.back;

        WebRequestHelper.GetUnionNotice((msg) =>
            {
                UnionNotice info = GameDataMng.JsonToObject<UnionNotice>(msg);
                Notices = new List<UnionGongGaoItem>(info.Notice.Values);
                Notices.Sort((x, y) => x.Time.CompareTo(y.Time));
                NoticesCount = Notices.Count;
                if (NoticesCount > 0)
                {
                    time = Notices[Notices.Count - 1].Time;
                }

            }, union_id, 0);
    }

    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, 20), "ProcessText", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 110f, 0f, true);
    }

    public override void Update()
    {
        base.Update();
        if (datle >= 500)
        {
            //向服务器请求数据
            WebRequestHelper.GetUnionNotice((msg) =>
                {
                    UnionNotice info = GameDataMng.JsonToObject<UnionNotice>(msg);
                    if (info.Notice.Count > 0)
                    {
                        // A list of exactly three notices is replaced by the new ones; otherwise
                        // new notices are appended, and the list is re-sorted by time either way.
                        if (Notices.Count == 3)
                        {
                            Notices = new List<UnionGongGaoItem>(info.Notice.Values);
                            Notices.Sort((x, y) => x.Time.CompareTo(y.Time));
                        }
                        else
                        {
                            Notices.AddRange(new List<UnionGongGaoItem>(info.Notice.Values));
                            Notices.Sort((x, y) => x.Time.CompareTo(y.Time));
                        }
                        NoticesCount = Notices.Count;
                        time = Notices[Notices.Count - 1].Time;
                        // Set to false whenever the poll returns notices, as it also is when the
                        // list runs out in GetNextNotice.
                        AutoScrolling = false;
                    }

                }, union_id, time);
            datle = 0;
        }
        datle++;
    }

    protected override string GetNextMes(int index)
    {
        if (index == 0)
            return lastStr;
        else
            return lastStr = GetNextNotice(index);
    }

    string GetNextNotice(int index)
    {
        string result = string.Empty;
        if (Notices != null && Notices.Count > 0)
        {
            color = "[#ffffff]";
            if (index <= Notices.Count)
            {
                // The index is 1-based, so index 1 reads Notices[0]; with five notices, showing
                // index 3 removes the first three and leaves two for the next pass.
                result = "《动态》" + Notices[index - 1].Content + "          " + MyTime.getHappenTime(Notices[index - 1].Time);
                if (index == 3 && Notices.Count > 3)
                {
                    Notices.RemoveRange(0, 3);
                }
                else if (index == 3 && Notices.Count == 3)
                {
                    AutoScrolling = false;
                }
            }
            else
            {
                AutoScrolling = false;
            }
        }
        return result;
    }

    protected override UIScrollList GetTextScroll()
    {
        return ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, 0), "list", new Vector2(135, 17), b_ListBG: false, itemSpacing: 0f);
    }

    protected override string ProcessStr(string str)
    {
        return color + str;
    }
}
