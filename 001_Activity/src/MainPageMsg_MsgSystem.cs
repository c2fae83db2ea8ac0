using System.Collections.Generic;
using LitJson;

/// <summary>
/// The main page's MsgSystem list, newest first, capped at maxCnt and kept in the user's settings
/// under fileName, like MainPageMsg_MsgBattle.
/// </summary>
public class MainPageMsg_MsgSystem
{
    public List<MsgSystem> msgList = new List<MsgSystem>();
    private int maxCnt;
    private string fileName;

    public MainPageMsg_MsgSystem(int maxCnt, string filename = null)
    {
        this.maxCnt = maxCnt;
        this.fileName = filename;

        string dataString = UserSetting.getCurUserSetting().getAttr(this.fileName, string.Empty);
        if (!string.IsNullOrEmpty(dataString))
        {
            msgList = JsonMapper.ToObject<List<MsgSystem>>(dataString);
        }
    }

    public void addNewMsg(List<MsgSystem> msgList, bool save = true)
    {
        if (msgList == null || msgList.Count == 0)
        {
            return;
        }

        msgList.Sort(delegate(MsgSystem x, MsgSystem y) { return x.Time.CompareTo(y.Time); });
        msgList.Reverse();
        if (msgList.Count > maxCnt)
        {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

        if (save)
        {
            Save();
        }
    }

    /// <summary>Items are read under the keys "0" through "Count-1".</summary>
    public void addNewMsg(JsonData msg, bool save = true)
    {
        for (int i = 0; i < msg.Count; i++)
        {
            this.msgList.Add(GameDataMng.JsonToObject<MsgSystem>(msg[i.ToString()]));
        }

        addNewMsg(this.msgList, save);
    }

    public void Save()
    {
        if (this.fileName != null)
        {
            UserSetting.getCurUserSetting().setAttr(this.fileName, JsonMapper.ToJson(this.msgList));
        }
    }
}
