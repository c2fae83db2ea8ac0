/*
 * Drives a one-line scrolling announcement bar. The base marquee asks GetNextMes for each line.
 * That line comes from the head of the user's system notice queue or, when there is none, from the
 * game's default tips, with blank slots between tips. The color tag and scroll rate chosen there
 * are applied later through ProcessStr and ShowRate, while Update animates dots beside the talk
 * icon.
 */
using UnityEngine;
using System.Collections.Generic;

class GongGaoMarqueeEffect : MarqueeEffect<GongGaoMarqueeItem>
{
    /// <summary>
    /// Scroll rate read by the base through ShowRate: 80 for default tips and 130 once a system
    /// notice is shown.
    /// </summary>
    private int _showRate = 80;
    private List<Goblin> _dianList = new List<Goblin>();
    private Goblin _talk;
    private int _dianCount;
    private string _color = "[#ffffff]";
    /// <summary>
    /// Snapshot of the tip table's keys taken when the component is created; GetNextNotice picks a
    /// tip by CurMessageIndex modulo this count.
    /// </summary>
    private List<int> _defaultMsgCntList = new List<int>(GameDataMng.GameInfo.NoticeTips.Keys);
    private int _curFrame = 1; //当前帧
    /// <summary>
    /// Blank lines emitted since the last default tip; starting at int.MaxValue makes the first
    /// fallback show a tip at once instead of three blanks.
    /// </summary>
    private int _emptyStrNum = int.MaxValue;
    private string _lastStr;

    protected override int MesShowLineNum
    {
        get
        {
            return 1;
        }
    }

    protected override int ShowRate
    {
        get
        {
            return _showRate;
        }
    }

    protected override void Start()
    {
        base.Start();
        _talk = Goblin.CreateSimple(transform, new Vector3(-58.46545f, -0.06f), "MainPageInfo/talk");
        _talk.transform.localScale = new Vector3(0.8375736f, 0.8375736f, 1f);
        // Clicks open guild chat on the "War" tab when a guild page with the battle sign-up is
        // open. A guild or guild boss page otherwise opens guild chat on the default tab, in both
        // cases only when the user's guild ID is nonzero. Failing those, general chat opens if it
        // is clickable.
        ComUICtrl.CreateBGButton(gameObject, new Rect(-65, 5.5f, 130, 11), () =>
            {
                //停留在于公会相关的按钮界面
                UnionPage _unionPage = transform.parent.parent.gameObject.GetComponentInChildren<UnionPage>();
                UnionBossPage _unionBossPage = transform.parent.parent.gameObject.GetComponentInChildren<UnionBossPage>();
                if (_unionPage != null && GameDataMng.UserInfo.Union != null && GameDataMng.UserInfo.Union.ID != 0)
                {
                    string tabIndex = string.Empty;
                    if (_unionPage.GetComponentInChildren<UnionBattle.SignUpPage>() != null)
                    {
                        tabIndex = "War";
                    }
                    MainMenuMeths.Inst.CreateUnionLiaoTianPage(tabIndex);
                }
                else if (_unionBossPage != null && GameDataMng.UserInfo.Union != null && GameDataMng.UserInfo.Union.ID != 0)
                {
                    string tabIndex = string.Empty;
                    MainMenuMeths.Inst.CreateUnionLiaoTianPage(tabIndex);
                }
                else if (LiaoTianPage.IsLiaotianClickable)
                {
                    MainMenuMeths.Inst.CreateLiaoTianPage();
                }
            }).transform.localPosition += Vector3.back;
    }

    public override void Update()
    {
        base.Update();
        // The dot count rises by one every 30 frames: frames 30, 60 and 90 give 1, 2 and 3 dots,
        // and at frame 120 the quotient 4 exceeds 3 and the frame counter restarts.
        int curDianNum = _curFrame / 30;
        if (curDianNum != _dianCount)
        {
            if (curDianNum > 3)
            {
                _curFrame = 1;
                _dianCount = 1;
            }
            else
            {
                _dianCount = curDianNum;
            }
            _dianList.ForEach(item => Destroy(item.gameObject));
            _dianList.Clear();
            for (int i = 0; i < _dianCount; i++)
            {
                Goblin _dian = Goblin.CreateSimple(transform, new Vector3(-59.39186f + 1.7f * i, 1f, -5), "MainPageInfo/talk_dian");
                _dian.SetFadeInTime(0);
                _dianList.Add(_dian);
            }
        }
        _curFrame++;
    }

    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, 20), "ProcessText", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 115f, 0f, true);
    }

    protected override string GetNextMes(int index)
    {
        // Index 0 re-shows the cached last message without consuming a new notice.
        if (index == 0)
            return _lastStr;
        else
            return _lastStr = GetNextNotice();
    }

    string GetNextNotice()
    {
        string result = string.Empty;
        // Only the head of the queue is examined; a head notice of another guild with a type other
        // than 1 or 2 is dropped and the default tips are used.
        if (GameDataMng.UserInfo.SysNoticeList != null && GameDataMng.UserInfo.SysNoticeList.Count > 0)//作为系统消息处理
        {
            // Each matching branch removes the head notice, so a notice is shown at most once:
            // type 1 in gold, type 2 in blue, and one whose Obj equals the user's guild ID in
            // green.
            GongGaoMsg item = GameDataMng.UserInfo.SysNoticeList[0];
            if (item.Type == 1)
            {
                _color = "[#ffb910]";
                GameDataMng.UserInfo.RemoveOneMsg(0);
                result = item.Text;
                _showRate = 130;
            }
            else if (item.Type == 2)
            {
                _color = MLString.TIAOZHAN_BLUE;
                GameDataMng.UserInfo.RemoveOneMsg(0);
                result = item.Text;
                _showRate = 130;
            }
            else if (GameDataMng.UserInfo.Union != null && item.Obj == GameDataMng.UserInfo.Union.ID)
            {
                _color = MLString.COMMON_GREEN;
                GameDataMng.UserInfo.RemoveOneMsg(0);
                result = item.Text;
                _showRate = 130;
            }
            else
            {
                GameDataMng.UserInfo.RemoveOneMsg(0);
            }
        }
        if (string.IsNullOrEmpty(result) && GameDataMng.GameInfo.NoticeTips != null)
        {
            // After a tip sets the counter to 0, the next three calls see 0, 1 and 2, return empty
            // and count up; the fourth sees 3 and shows a tip, so three blank lines separate tips.
            if (_emptyStrNum < 3)
            {
                _emptyStrNum++;
                result = string.Empty;
            }
            else
            {
                _emptyStrNum = 0;
                _color = "[#ffffff]";
                _showRate = 80;
                result = GameDataMng.GameInfo.NoticeTips[_defaultMsgCntList[CurMessageIndex % _defaultMsgCntList.Count]];
            }
        }
        else
        {
            // Reached when a system notice was found or the tip table is null; stepping
            // CurMessageIndex back shifts the modulo used to pick the next default tip.
            CurMessageIndex--;
        }
        return result;
    }

    protected override UIScrollList GetTextScroll()
    {
        return ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, 0), "list", new Vector2(135, 5), b_ListBG: false, itemSpacing: 0f);
    }

    protected override string ProcessStr(string str)
    {
        // Players below level 3 get empty lines, so the bar shows nothing for them.
        return GameDataMng.UserInfo.Level < 3 ? string.Empty : _color + str;
    }
}
