using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Single-line ticker on the recruit page that loops through the recent recruit messages from the
/// server. Until MessageList is set it shows blank lines.
/// </summary>
class ZhaoMuMarqueeEffect : MarqueeEffect<GongGaoMarqueeItem>
{
    public List<string> MessageList = new List<string>();
    private string _lastStr = string.Empty;

    protected override int MesShowLineNum
    {
        get { return 1; }
    }

    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, 20), "ProcessText", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 115f, 0f, true);
    }

    protected override string GetNextMes(int index)
    {
        // Index 0 repeats the line already shown; the next message follows it below.
        if (index == 0)
            return _lastStr;
        if (MessageList == null || MessageList.Count == 0)
            return _lastStr = string.Empty;
        return _lastStr = MessageList[CurMessageIndex % MessageList.Count];
    }

    protected override UIScrollList GetTextScroll()
    {
        return ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, 0), "list", new Vector2(120, 5), b_ListBG: false, itemSpacing: 0f);
    }
}
