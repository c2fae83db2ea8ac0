using System;
using UnityEngine;

/// <summary>
/// Recruiting with gold ingots: a button for one recruit (or the free one) and one for num in a row.
/// </summary>
public class ZhaoMuYuanBaoPanel : ZhaoMuBasePanel
{
    string title;
    Action continus;
    string continusText;
    Action single;
    string singleText;
    bool free;
    int num;
    RecruitType type;

    public void SetData(string title, Action continus, string continusText, Action single, string singleText, bool free, int num, RecruitType type)
    {
        this.title = title;
        this.continus = continus;
        this.continusText = continusText;
        this.single = single;
        this.singleText = singleText;
        this.free = free;
        this.num = num;
        this.type = type;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 62, -1), "Title", title, Color.white, FontSize.SML);
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-40, -30, -1), () => { DestroySelf(); single(); }, singleText, "CommonBtnUI/button_H");
        // Free recruits come one at a time, and a row needs at least two.
        if (!free && num > 1)
        {
            ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40, -30, -1), () => { DestroySelf(); continus(); }, continusText, "CommonBtnUI/button_H");
        }
    }
}
