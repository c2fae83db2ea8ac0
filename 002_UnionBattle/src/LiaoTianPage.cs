using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The world chat page. It lists the chat messages (Chat of the getChatData reply, as GongGaoMsg)
/// and asks again every few seconds for those after the last reply's Time.
/// </summary>
public class LiaoTianPage : PageBase
{
    /// <summary>
    /// Whether a tap on the marquee may open the chat.
    /// </summary>
    public static bool IsLiaotianClickable = true;

    const float AskSeconds = 3f;

    int lastTime;
    List<GongGaoMsg> msgs = new List<GongGaoMsg>();
    GameObject content;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.LIAO_TIAN_SHI, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        Ask();
    }

    void Ask()
    {
        WebRequestHelper.UpdateLiaoTian(lastTime, ShowMsgs);
        Invoke("Ask", AskSeconds);
    }

    void ShowMsgs(JsonData msg)
    {
        if (msg.ContainsKey("Time"))
        {
            lastTime = (int)msg["Time"];
        }
        if (msg.ContainsKey("Chat"))
        {
            msgs.AddRange(GameDataMng.JsonToObject<Dictionary<int, GongGaoMsg>>(msg["Chat"]).Values);
        }
        if (content != null)
        {
            Destroy(content);
        }
        content = ComUICtrl.CreateObj(gameObject, Vector3.zero, "ChatContent");
        float y = 60f;
        foreach (GongGaoMsg one in msgs)
        {
            ComUICtrl.CreatText(content, new Vector3(0, y, -5), "Chat", one.Text);
            y -= 12f;
        }
    }
}
