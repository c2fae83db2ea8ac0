/*
 * One SetOrgInfo_ method is expected before the Send button is tapped. It chooses the title, the
 * starting text and the send action. Start builds the dialog from those fields. Send trims the
 * text, does nothing when the result is empty, and otherwise runs the action and closes the box.
 * The guild variants write the new text into the player's guild data inside the server reply, then
 * call the caller's callback.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// A box to write a message in and send it: to customer service, or as the guild's signature, mail
/// or notice. LeftLetterNum is how many letters it takes.
/// </summary>
public class LeaveMessageUI : MyPanelBase
{
    /// <summary>
    /// Copied to the field's maxLength in Start, so it must be set before Start runs.
    /// </summary>
    public int LeftLetterNum = 100;

    string title;
    string orgText = string.Empty;
    Action<string> send;
    UITextField textField;

    /// <summary>
    /// The typed text as it is sent: without the blanks around it.
    /// </summary>
    public static string ProgressInput(string input)
    {
        // "  hi " becomes "hi"; an all-blank entry becomes empty and is not sent.
        return input.Trim();
    }

    public void SetOrgInfo_KeFu()
    {
        title = MLString.LIAN_XI_KE_FU;
        // The reply's content is ignored; the sent tip appears when the request answers.
        send = text => WebRequestHelper.LevaveMsgToServer("User", "leaveMessage", text, string.Empty, msg => ComUICtrl.CreatePopTip(MLString.FA_SONG));
    }

    public void SetOrgInfo_UnionSign(int unionID, string sign, Action<JsonData> callback)
    {
        title = MLString.Union_ChangeSign;
        orgText = sign;
        send = text => new WebRequest("Union", "unionEditSign", msg =>
        {
            GameDataMng.UserInfo.Union.Introduce = text;
            callback(msg);
        }, WebRequest.BuildParam("UnionId", unionID.ToString(), "Sign", text));
    }

    public void SetOrgInfo_UnionYouJian(int unionID, int userID, string mail, Action<JsonData> callback)
    {
        title = MLString._JunTuan_email;
        orgText = mail;
        send = text => new WebRequest("Union", "unionEditEmail", msg =>
        {
            GameDataMng.UserInfo.Union.JunTuan_email = text;
            callback(msg);
        }, WebRequest.BuildParam("UnionId", unionID.ToString(), "UserID", userID.ToString(), "Email", text));
    }

    public void SetOrgInfo_UnionGongGao(int unionID, string notice, Action<JsonData> callback)
    {
        // No title is set here, so title stays null and Start shows an empty title.
        orgText = notice;
        send = text => new WebRequest("Union", "unionEditNotice", msg =>
        {
            GameDataMng.UserInfo.Union.Notice = text;
            callback(msg);
        }, WebRequest.BuildParam("UnionId", unionID.ToString(), "Notice", text));
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.5f);
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "CommonBg/MsgBoxBg");
        // Handles the notice case, where title is null.
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 40, -1), "Title", title ?? string.Empty, Color.white, FontSize.SML);
        textField = ComUICtrl.CreatUITextField(bg.gameObject, new Vector3(0, 10, -1), 441, 94);
        textField.maxLength = LeftLetterNum;
        textField.Text = orgText;
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-23, -25, -1), () =>
        {
            string text = ProgressInput(textField.Text);
            if (text.Length > 0)
            {
                // The send actions capture only their own arguments, not this panel, so a reply
                // arriving after DestroySelf still works.
                send(text);
                DestroySelf();
            }
        }, MLString.FA_SONG, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(23, -25, -1), DestroySelf, MLString.GUAN_BI, "CommonBtnUI/button_H");
    }
}
