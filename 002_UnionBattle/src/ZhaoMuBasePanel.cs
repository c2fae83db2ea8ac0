using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the recruit dialogs: a box (bg, made as soon as the panel is added so callers can write
/// into it), the cards the recruit can give, and a cancel button.
/// </summary>
public class ZhaoMuBasePanel : MyPanelBase
{
    public static Goblin bg;

    public List<int> Cards;

    protected virtual void Awake()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.5f);
        bg = Goblin.CreateSimple(transform, Vector3.zero, "CommonBg/MsgBoxBg_Big");
    }

    public override void Start()
    {
        base.Start();
        if (Cards != null)
        {
            for (int i = 0; i < Cards.Count && i < 5; i++)
            {
                ComUICtrl.CreateWuJiang(bg.gameObject, GameDataMng.GameInfo.CardAllInfo[Cards[i]], new Vector3(-44 + i * 22, 20, -1));
            }
        }
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40, -50, -1), DestroySelf, MLString.QU_XIAO, "CommonBtnUI/button_H");
    }
}
