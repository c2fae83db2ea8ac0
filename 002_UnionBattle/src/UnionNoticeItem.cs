/*
 * Builds one notice row from a UnionGongGaoItem: background, content text, a title badge and the
 * post time. setData must run before Start2, because Start2 reads the data once to create its
 * texts. UnionNoticePage calls setData right after creating the component.
 */
using System;
using UnityEngine;

class UnionNoticeItem : UIListItemContainer
{
    /// <summary>
    /// Defaults to an empty notice so Start2 has an object to read if setData was never called.
    /// </summary>
    private UnionGongGaoItem data = new UnionGongGaoItem();
    public override void Start2()
    {
        base.Start2();
        Goblin bg = Goblin.Create(this.transform, "NodeBG", default(Vector3), gbd_ZhuangBei.bg_Node);
        // Content vertical offset is 5 normally and lowered for English. Korean ignores it and
        // uses its own position with a wider 120 width.
        float offY = 5;
        {
            if (GameConfig.Language == LanguageType.EN) {
                offY = -1.920746f;
            }
        }
        if (GameConfig.Language == LanguageType.KR) {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(0f, 10f, -1f), "Name", data.Content, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120f, 0f, true);
        } else {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(-58, offY, -1f), "Name", data.Content, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f, true);
        }
        Goblin titleBg = Goblin.Create(bg.transform, "Msg/bg_tip", new Vector3(-32, 15f, -1f), gbd_Msg.bg_tip);
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(0f, 0.5f, -1f), "Title", data.Title, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
        DateTime curTime = MyTime.ConvertUnixTimeToDataTime(data.Time);
        // Time is shown to the hour only, built from localized year, month, day and hour unit
        // strings.
        ComUICtrl.CreatText(bg.gameObject, new Vector3(24.65928f, 15f, -1f), "Time", curTime.Year + MLString.TIME_YEAR + curTime.Month + MLString.TIME_MONTH + curTime.Day + MLString.TIME_DAY + curTime.Hour + MLString.TIME_HOUR, Color.green, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f, true);
    }
    public void setData(UnionGongGaoItem d)
    {
        this.data = d;
    }

}
