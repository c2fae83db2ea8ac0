/*
 * Keeps unfinished payment orders across restarts. LoadMissingOrder reads the order file line by
 * line, turns each tagged line into an order with ParseData, and adds it to the shared
 * GameDataMng.UserInfo.MissingOrderList, leaving out duplicates. SaveMissingOrder rewrites the
 * file from that list, one ExtraData string per order. ParseData keeps the whole raw line as
 * ExtraData, so a loaded order is written back exactly as it was read.
 */
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// 保存当前未完成的订单信息，游戏重启后将重新发送未完成订单数据到服务端
/// </summary>
public class MissingOrder
{
    /// <summary>
    /// FilePath appends this name to a directory chosen per platform.
    /// </summary>
    private const string FileName = "Order.txt";
    private static string _orderFilePath;

    /// <summary>
    /// ParseData reads the text between consecutive markers, so a stored line must have them in the
    /// order [UserID], [Server], [OrderID], [End].
    /// </summary>
    public static string UserIdFlag = "[UserID]";
    public static string ServerFlag = "[Server]";
    public static string OrderIdFlag = "[OrderID]";
    public static string EndFlag = "[End]";
    public static string ExtraFlag = "[Extra]";

    /// <summary>
    /// 唯一订单标识
    /// </summary>
    public string OrderId = string.Empty;

    public string Server;
    public int UserId;
    public int Gold;

    public string ExtraData;

    public MissingOrder(int userId, string server, string orderId)
    {
        OrderId = orderId;
        Server = server;
        UserId = userId;
    }

    /// <summary>
    /// 保存信息的构造体
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="server"></param>
    /// <param name="orderId"></param>
    /// <param name="extraData"></param>
    public MissingOrder(int userId, string server, string orderId, string extraData) :
        this(userId, server, orderId)
    {
        ExtraData = extraData;
    }

    /// <summary>
    /// Two orders are equal when order id, server, user id and Gold all match; ExtraData is not
    /// compared. A null argument returns false. Orders built by ParseData leave Gold at 0.
    /// </summary>
    public override bool Equals(object obj)
    {
        MissingOrder order = (MissingOrder)obj;
        return ((order != null) && (order.OrderId == OrderId) &&
               (order.Server == Server) && (order.UserId == UserId) && order.Gold == Gold);
    }

    /// <summary>
    /// The add is skipped when the shared list already reports an equal order, so a line present
    /// twice in the file gives one entry.
    /// </summary>
    public void AddToList()
    {
        if (!GameDataMng.UserInfo.MissingOrderList.Contains(this))
        {
            GameDataMng.UserInfo.MissingOrderList.Add(this);
        }
    }

    public static string FilePath
    {
        get
        {
            // The path is computed once and cached in the static field, and later calls return it
            // unchanged.
            if (string.IsNullOrEmpty(_orderFilePath))
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    string path = Application.persistentDataPath;
                    // On iOS a persistent path containing /Documents after its first character is
                    // rewritten to the sibling Library/Caches folder; for example
                    // .../App/Documents becomes .../App/Library/Caches/Order.txt. Otherwise the
                    // file sits directly in the persistent path.
                    int index = path.LastIndexOf("/Documents");
                    if (index > 0)
                    {
                        _orderFilePath = path.Substring(0, index) + "/Library/Caches/" + FileName;
                        MyDebug.Log("OrderDataPath: " + _orderFilePath);
                    }
                    else
                    {
                        _orderFilePath = path + "/" + FileName;
                        MyDebug.Log("OrderDataPath1: " + _orderFilePath);
                    }
                }
                else
                {
                    _orderFilePath = Application.persistentDataPath + "/" + FileName;
                    MyDebug.Log("OrderDataPath2: " + _orderFilePath);
                }
            }
            return _orderFilePath;
        }
    }

    public static MissingOrder ParseData(string data)
    {
        // Each bound is the index just past a marker. For [UserID]42[Server]s1[OrderID]abc[End]
        // the bounds are 8, 18, 29 and endBound 32. That gives user id 42 (start 8, length
        // 18-8-8=2), server s1 (start 18, length 29-18-9=2) and order id abc (length 3).
        int bound = data.IndexOf(UserIdFlag) + UserIdFlag.Length;
        int serverBound = data.IndexOf(ServerFlag) + ServerFlag.Length;
        int orderBound = data.IndexOf(OrderIdFlag) + OrderIdFlag.Length;
        int endBound = data.IndexOf(EndFlag);

        // The line is not validated first; a missing marker or a non-numeric user id can make
        // Substring or int.Parse throw, which the caller in LoadMissingOrder catches.
        string userId = data.Substring(bound, serverBound - bound - ServerFlag.Length);
        string server = data.Substring(serverBound, orderBound - serverBound - OrderIdFlag.Length);
        string orderId = data.Substring(orderBound, endBound - orderBound);
        return new MissingOrder(int.Parse(userId), server, orderId, data);
    }

    /// <summary>
    /// 读取文件中的订单数据
    /// </summary>
    public static void LoadMissingOrder()
    {
        // OpenOrCreate creates an empty file on first run, so a missing file reads as no orders
        // instead of throwing.
        using (FileStream file = new FileStream(FilePath, FileMode.OpenOrCreate))
        {
            StreamReader reader = new StreamReader(file, Encoding.UTF8);
            string line = reader.ReadLine();
            while (line != null)
            {
                MyDebug.LogError("line: " + line);
                if (!string.IsNullOrEmpty(line))
                {
                    // A line that fails to parse is logged and skipped, so one bad line does not
                    // stop the remaining lines from loading.
                    try
                    {
                        MissingOrder order = ParseData(line);
                        order.AddToList();
                    }
                    catch (System.Exception e)
                    {
                        MyDebug.LogError("skip line: " + e.Message);
                    }
                }
                line = reader.ReadLine();
            }
        }
    }

    /// <summary>
    /// 保存订单数据到文件
    /// </summary>
    public static void SaveMissingOrder()
    {
        // With append set to false the file is truncated on open, so an empty list returns early
        // and leaves an empty file; that is how saved orders get cleared.
        using (StreamWriter writer = new StreamWriter(FilePath, false, Encoding.UTF8))
        {
            if (GameDataMng.UserInfo.MissingOrderList.Count == 0)
            {
                return;
            }
            foreach (MissingOrder order in GameDataMng.UserInfo.MissingOrderList)
            {
                MyDebug.LogError(" SaveOrder  ExtraData: " + order.ExtraData + " UserId: " + order.UserId + " Server: " + order.Server + " OrderId: " + order.OrderId);
                // Only ExtraData is written, so an order comes back after a restart only when its
                // ExtraData holds the tagged format ParseData expects.
                writer.WriteLine(order.ExtraData);
            }
        }
    }
}
