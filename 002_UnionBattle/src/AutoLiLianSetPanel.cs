/*
 * Shows a modal panel where the player picks how many automatic rounds to run (10, 50, or until
 * the item runs out) and whether to pay with an item or with YuanBao, then passes both choices to
 * a caller's callback. Start builds the dimmed backdrop and frame, CreateUIs builds two
 * radio-style groups of StateButtons, and Init stores the callback and sets the starting payment
 * choice. The button callbacks keep one button per group in state 2 and record the count in
 * autoTimes. The groups are linked: "use up" cannot be combined with YuanBao, and choosing YuanBao
 * while "use up" is selected falls back to ten.
 */
using System;
using UnityEngine;

public class AutoLiLianSetPanel : MyPanelBase
{
    StateButton tenBtn;

    StateButton fiftyBtn;

    StateButton useUpBtn;

    StateButton itemSelectedBtn;

    StateButton yuanBaoSelectedBtn;

    /// <summary>
    /// Holds 10, 50 or -1 (run until used up); the 0 start value is replaced because Start selects
    /// the ten button before the player can press start.
    /// </summary>
    int autoTimes = 0;


    /// <summary>
    /// Receives (pay with item, autoTimes) when the start button is pressed; assigned only by Init.
    /// </summary>
    Action<bool, int> setAction;

    public void Init(bool itemSelected, Action<bool, int> setAction)
    {
        // Init can run before Unity calls Start, so the buttons are built here first; Start's
        // m_started guard keeps the later engine call from building the panel twice.
        if (!m_started)
        {
            Start();
        }
        this.setAction = setAction;
        // itemSelected decides which payment button gets ButtonCallBack, giving the panel's
        // starting payment choice.
        if (itemSelected)
        {
            itemSelectedBtn.ButtonCallBack();
        }
        else
        {
            yuanBaoSelectedBtn.ButtonCallBack();
        }
    }

    public override void Start()
    {
        if (m_started)
        {
            return;
        }
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.5f);
        Goblin frameGroup = Goblin.CreateSimple(transform, gbd_comm.EmptyFrame, new Rect(0, 0, 638, 420));
        frameGroup.transform.localPosition = new Vector3(0, 44.5f, -1f);

        CreateUIs(frameGroup.gameObject);
        // Makes ten rounds the default count.
        tenBtn.ButtonCallBack();
    }

    private void CreateUIs(GameObject parent)
    {
        Goblin topFrame = Goblin.CreateSimple(parent.transform, new Vector3(0f, -0.9f, -0.1f), "comm/kuang_top");


        ComUICtrl.CreatText(topFrame.gameObject, new Vector3(0f, 0.35f, -1f), "MinorTitleText", MLString.LiLian_AutoSetting, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        // Left column uses x1 for buttons and x2 for labels, right column x1_2 and x2_2, each
        // label 8.3 units right of its button; y1 to y3 are option rows and y4 the bottom buttons.
        float x1 = -35;
        float x2 = -26.7f;

        float x1_2 = 23;
        float x2_2 = 31.3f;

        float y1 = -15;
        float y2 = -29;
        float y3 = -57;

        float y4 = -73.5f;

        Vector3 tenWordsCaleSca = new Vector3(0.8f, 0.8f, 1);

        tenBtn = ComUICtrl.CreateStateButton(parent.gameObject, new Vector3(x1, y1, -1f), "CommonBtnUI/select_big", TenBtncallback, string.Empty, FontSize.None, 100, 1f, 1f);
        tenBtn.transform.localScale = tenWordsCaleSca;


        ComUICtrl.CreatText(parent.gameObject, new Vector3(x2, y1, -1f), "10times", MLString.LiLian_10Times, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        fiftyBtn = ComUICtrl.CreateStateButton(parent.gameObject, new Vector3(x1_2, y1, -1f), "CommonBtnUI/select_big", FiftyBtnCallback, string.Empty, FontSize.None, 100, 1f, 1f);
        fiftyBtn.transform.localScale = tenWordsCaleSca;
        ComUICtrl.CreatText(parent.gameObject, new Vector3(x2_2, y1, -1f), "50times", MLString.LiLian_50Times, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        useUpBtn = ComUICtrl.CreateStateButton(parent.gameObject, new Vector3(x1, y2, -1f), "CommonBtnUI/select_big", UseUpBtnCallback, string.Empty, FontSize.None, 100, 1f, 1f);
        useUpBtn.transform.localScale = tenWordsCaleSca;
        ComUICtrl.CreatText(parent.gameObject, new Vector3(x2, y2, -1f), "UseUp", MLString.LiLian_ItemUsedUp, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);



        Goblin s4 = Goblin.CreateSimple(parent.transform, new Vector3(0f, -41f, -1f), "CommonBg/Separator");

        ComUICtrl.CreatText(parent.gameObject, new Vector3(-54f, -47f, -1f), "UseType", MLString.LiLian_Use, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        itemSelectedBtn = ComUICtrl.CreateStateButton(parent.gameObject, new Vector3(x1, y3, -1f), "CommonBtnUI/select_big", ItemSelectedBtnCallback, string.Empty, FontSize.None, 100, 1f, 1f);
        itemSelectedBtn.transform.localScale = tenWordsCaleSca;

        // C# requires TryGetValue to assign its out argument, so the -1 is always overwritten
        // before the label is formatted.
        int itemLeft = -1;
        GameDataMng.UserInfo.userItem.TryGetValue(49, out itemLeft);
        ComUICtrl.CreatText(parent.gameObject, new Vector3(x2, y3, -1f), "Item", string.Format(MLString.LiLian_ItemLeftFormat, itemLeft), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        yuanBaoSelectedBtn = ComUICtrl.CreateStateButton(parent.gameObject, new Vector3(x1_2, y3, -1f), "CommonBtnUI/select_big", YuanBaoSelectedBtnCallback, string.Empty, FontSize.None, 100, 1f, 1f);
        yuanBaoSelectedBtn.transform.localScale = tenWordsCaleSca;
        ComUICtrl.CreatText(parent.gameObject, new Vector3(x2_2, y3, -1f), "YuanBao", string.Format(MLString.LiLian_YuanBaoLeftFormat, GameDataMng.UserInfo.YuanBao), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);


        ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(-30f, y4, -1f), () =>
        {
            // Payment is reported as item when itemSelectedBtn is in state 2; the panel then
            // closes itself.
            setAction(itemSelectedBtn.getState() == 2, autoTimes);
            DestroySelf();
        }, MLString.LiLian_AutoStart, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f);

        // Cancel closes the panel without calling setAction.
        ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(30f, y4, -1f), DestroySelf, MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1, -1.5f);

    }

    /// <summary>
    /// Pressing an already chosen count does nothing; otherwise this button becomes the only one in
    /// state 2 among the three count buttons.
    /// </summary>
    private void TenBtncallback()
    {
        if (tenBtn.getState() == 2)
        {
            return;
        }

        tenBtn.SetButtonState(2);
        fiftyBtn.SetButtonState(1);
        useUpBtn.SetButtonState(1);
        autoTimes = 10;
    }

    private void FiftyBtnCallback()
    {
        if (fiftyBtn.getState() == 2)
        {
            return;
        }
        tenBtn.SetButtonState(1);
        fiftyBtn.SetButtonState(2);
        useUpBtn.SetButtonState(1);
        autoTimes = 50;
    }

    private void UseUpBtnCallback()
    {
        // Sets autoTimes to -1 for "until used up", but only while item payment is chosen; with
        // YuanBao chosen a tip appears and the previous count stays.
        if (useUpBtn.getState() == 2)
        {
            return;
        }
        // 已经选择了元宝,不能使用，没道具直接使用元宝
        if (yuanBaoSelectedBtn.getState() == 2)
        {
            ComUICtrl.CreatePopTip(MLString.LiLian_YuanBaoLimited);
            return;
        }
        tenBtn.SetButtonState(1);
        fiftyBtn.SetButtonState(1);
        useUpBtn.SetButtonState(2);
        autoTimes = -1;
    }

    /// <summary>
    /// Only the payment group changes, since "use up" is allowed together with item payment.
    /// </summary>
    private void ItemSelectedBtnCallback()
    {
        if (itemSelectedBtn.getState() == 2)
        {
            return;
        }
        itemSelectedBtn.SetButtonState(2);
        yuanBaoSelectedBtn.SetButtonState(1);
    }

    private void YuanBaoSelectedBtnCallback()
    {
        if (yuanBaoSelectedBtn.getState() == 2)
        {
            return;
        }
        // Keeps "use up" and YuanBao apart: with "use up" chosen (autoTimes -1), choosing YuanBao
        // first runs the ten callback, so autoTimes becomes 10 before payment switches.
        if (useUpBtn.getState() == 2)
        {
            tenBtn.ButtonCallBack();
        }
        itemSelectedBtn.SetButtonState(1);
        yuanBaoSelectedBtn.SetButtonState(2);
    }
}
