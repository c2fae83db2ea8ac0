/*
 * Base class for every payment back end and for the shared order bookkeeping. Subclasses register
 * products in Init through addItemInfo, keyed by Store.EProduct names, and override Confirm, Buy,
 * Verify and Query. The item getters look entries up by that same key. Server replies reach
 * OnVerified either directly from Verify or through OnQuery, and OnVerified shows the result page.
 * A passive-query countdown driven each frame by Store.Update, and helpers that add or remove
 * saved missing orders, complete the class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using LitJson;

/// <summary>
/// 内部类 记录每条购买物品的基本信息
/// </summary>
public class StoreItemInfo
{
	public string ProductId;
    public string Name;
    public string Desc;
	public int Price;
	public int YuanBao;
}

public class StoreHelper
{
    #region 核申务，判断单子是不是被通知充值成功了

    /// <summary>
    /// Sent in the "receipt" field instead of a receipt: SUCCESS by success notices, QUERY by
    /// status queries.
    /// </summary>
    protected const string SUCCESS = "success";
    protected const string QUERY = "query";

    bool isPassiveQuery = false;
    public bool IsPassiveQuery { get { return isPassiveQuery; } set { isPassiveQuery = value; } }

    int passiveQueryTimes = 0;
    public int PassiveQueryTimes { get { return passiveQueryTimes; } set { passiveQueryTimes = value; } }

    float passiveQueryDelay = 0;
    public float PassiveQueryDelay { get { return passiveQueryDelay; } set { passiveQueryDelay = value; } }

    /// <summary>
    /// Arms five queries with a first delay of 15; the count must be reset first because the delay
    /// is chosen from the remaining count.
    /// </summary>
    public void BeginPassiveQuery()
    {
        ResetPassiveQueryTimes();
        ResetPassiveQueryDelay();
    }

    public virtual void ResetPassiveQueryTimes()
    {
        passiveQueryTimes = 5;
    }

    /// <summary>
    /// Delay follows the remaining count: 5 gives 15, 4 and 3 give 30, 2, 1 and 0 give 60, and any
    /// other count gives 30.
    /// </summary>
    public virtual void ResetPassiveQueryDelay()
    {
        switch (passiveQueryTimes)
        {
            case 5:
                passiveQueryDelay = 15;
                break;
            case 4:
                passiveQueryDelay = 30;
                break;
            case 3:
                passiveQueryDelay = 30;
                break;
            case 2:
                passiveQueryDelay = 60;
                break;
            case 1:
                passiveQueryDelay = 60;
                break;
            case 0:
                passiveQueryDelay = 60;
                break;
            default:
                passiveQueryDelay = 30;
                break;
        }
    }

    /// <summary>
    /// Counts down by frame time; on expiry it calls PassiveQuery, decrements the count and re-arms
    /// the delay. Traced from BeginPassiveQuery, queries fire at 15, 45, 75, 135 and 195 seconds,
    /// after which the count is 0 and the countdown stops.
    /// </summary>
    public virtual void UpdatePassiveQuery()
    {
        if (PassiveQueryTimes > 0)
        {
            PassiveQueryDelay -= Time.deltaTime;
            if (PassiveQueryDelay <= 0)
            {
                PassiveQuery();
                PassiveQueryTimes--;
                if (PassiveQueryTimes >= 0)
                {
                    ResetPassiveQueryDelay();
                }
            }
        }
    }

    public virtual void UpdateVerifyMissingOrder()
	{
		
	}

    public virtual void MissingOrderOnVerified(JsonData msg)
    {
		
    }

    /// <summary>
    /// A result that cannot be read or cast throws inside the try and is logged, leaving -1; only a
    /// parsed 0 reaches OnVerified, and any other reply is dropped silently.
    /// </summary>
    protected virtual void OnQuery(LitJson.JsonData data)
	{
		int result = -1;
		
		try{
			if (!int.TryParse((string)data ["result"], out result)) result = -1;
		}catch(Exception e)
		{
			MyDebug.LogError(e.ToString ());
		}

		if (result == 0)
		{
			OnVerified(data );
		}
	}
    #endregion

    #region 每个应用商店的内部字典

    /// <summary>
    /// Add throws on a second registration of the same product, and the getters below throw
    /// KeyNotFoundException for a product that Init did not register.
    /// </summary>
    Dictionary<string, StoreItemInfo> dict = new Dictionary<string, StoreItemInfo>();

    // The products that Init registered, in their order; the top-up panel lists them.
    public Dictionary<string, StoreItemInfo> Items { get { return dict; } }

    // key = Store.EProduct.xxx
    protected void addItemInfo(Store.EProduct product, string pid, int price, int yuanbao, string name)
    {
        // Only this overload sets YuanBao; a call with a string as its fourth argument binds to
        // the (name, desc) overload instead.
        StoreItemInfo info = new StoreItemInfo();
        info.ProductId = pid;
        info.Price = price;
        info.YuanBao = yuanbao;
        info.Name = name;
        dict.Add(product.ToString(), info); // 保存key = product.ToString()
    }

    protected void addItemInfo(Store.EProduct product, string pid, int price)
    {
        addItemInfo(product, pid, price, string.Empty);
    }

    protected void addItemInfo(Store.EProduct product, string pid, int price, string name)
    {
        StoreItemInfo info = new StoreItemInfo();
        info.ProductId = pid;
        info.Price = price;
        info.Name = name;
        dict.Add(product.ToString(), info); // 保存key = product.ToString()
    }

    /// <summary>
    /// getItemDesc returns this Desc; the other overloads leave it null.
    /// </summary>
    protected void addItemInfo(Store.EProduct product, string pid, int price, string name, string desc)
    {
		StoreItemInfo info = new StoreItemInfo();
		info.ProductId = pid;
		info.Price = price;
		info.Name = name;
		info.Desc = desc;
		dict.Add(product.ToString(), info); // 保存key = product.ToString()
    }

    protected string getItemName(string product)
    {
        StoreItemInfo info = dict[product];
        return info.Name;
    }

    protected string getItemDesc(string product)
    {
        StoreItemInfo info = dict[product];
        return info.Desc;
    }

    protected string getItemProductId(string product)
    {
        StoreItemInfo info = dict[product];
        return info.ProductId;
    }

    protected int getItemPrice(string product)
    {
        StoreItemInfo info = dict[product];
        return info.Price;
    }

	protected int getItemYuanBao(string product)
	{
		StoreItemInfo info = dict[product];
		return info.YuanBao;
	}

	//专门用于追踪数据库上报价格用，主要是由于初期的代码是不准备大范围修改价格的，于是要保留原来的，TrackPrices存的是数据库上报的价格
	Dictionary<string, string> trackPrices = new Dictionary<string, string>();

	/// <summary>
	/// Tracking prices are strings kept apart from the int Price under the same keys; GetTrackPrice
	/// throws for a product that has none.
	/// </summary>
	protected void AddTrackPrice(Store.EProduct pId, string price)
	{
		trackPrices.Add (pId.ToString(), price);
	}

	protected string GetTrackPrice(string pId)
	{
		return trackPrices [pId];
	}
    #endregion

    #region 每个应用商店的虚方法，需要覆盖或者重载

    // 创建应用商店上架的商品条目
    public virtual void Init()
    {
        MyDebug.Log("StoreHelper.Init");

        // The default catalogue has six products with a shared id prefix, int prices and localized
        // names; YuanBao stays 0 because the four-argument overload is used.
        string Prefix = "com.lorberen.zsmj.";
        addItemInfo(Store.EProduct.P100001, Prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, Prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, Prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, Prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, Prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, Prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
    }

    // 点击购买按钮，部分商店开始购买需要确认
    public virtual void Confirm(string productId, System.Action nextAction)
    {
        MyDebug.Log("StoreHelper.Confirm");

        // The base goes straight to the order request; an override that holds nextAction back
        // stops the purchase before any order id is requested.
        nextAction();
    }

    // 点击购买按钮，商店sdk提供的购买和验证方法
    public virtual void Buy(string productId, string orderId)
    {
        MyDebug.Log("StoreHelper.Buy " + productId + " " + orderId);

        // No SDK is involved: the item id is only logged, and success is reported at once by
        // sending OnSucceed with an empty string to the active GameObject named "Store"; if there
        // is none, Find returns null and the call throws.
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);

        GameObject store = GameObject.Find("Store");
        store.SendMessage("OnSucceed", string.Empty);
    }

    public virtual void Buy(string productId, string orderId, string orderTime)
    {
        MyDebug.Log("StoreHelper.Buy " + productId + " " + orderId + " " + orderTime);

        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);

        GameObject store = GameObject.Find("Store");
        store.SendMessage("OnSucceed", string.Empty);
    }

    public virtual void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("StoreHelper.Verify " + productId + " " + orderId + " " + data);

        WebRequestHelper.ChargeSuccessfulInfo (orderId, OnVerified);
    }

	protected virtual void OnVerified(JsonData data)
	{
		int res = -1;
        int vip = 0;
		if (!int.TryParse((string)data["result"], out res)) res = -1;
		// Any result but 0 shows the retry tip and returns, so no tracking or result page appears.
		if (res != 0)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData (MLString.AGAINCHONGZHI, 2.5f);
			return;
		}


		// For this config the price is divided by 100 and sent as USD, e.g. 99 goes out as 0.99;
		// the next branch sends the undivided price as TWD.
		if (GameConfig.curConfig == 25) {	//VN
			string pId = Store.ProductID;
			string itemName = getItemName (pId);
			double itemPrice = getItemPrice (pId) / 100d;

			MyDebug.Log(pId + ", " + itemName + ", " + itemPrice);
			Partytrack.sendPayment(itemName, 1, "USD", itemPrice);
		}

		if(GameConfig.curConfig == 10 || (GameConfig.curConfig == 26 && GameConfig.StoreType == StoreType.GooglePlayStore))
		{
			string pId = Store.ProductID;
			string itemName = getItemName (pId);
			double itemPrice = getItemPrice (pId);

			MyDebug.Log(pId + ", " + itemName + ", " + itemPrice);
			Partytrack.sendPayment(itemName, 1, "TWD", itemPrice);
		}

		int yb = 0;
		// A non-numeric yuanbao leaves yb at 0, since TryParse zeroes its out value on failure.
		int.TryParse((string)data["yuanbao"], out yb);

        // Both Vip and RewardMsg are needed for the VIP variant; otherwise only the yuan bao
        // amount is shown. The chest panel is built only inside the lambda handed to the page.
        if(!data.ContainsKey("Vip") || !data.ContainsKey("RewardMsg") )
        {
            PagesRoot.CreatePage<CheckResultPage>(false).SetData("CommonBg/YuanBaoChongZhi_1", yb, MLString.YUAN_BAO, null);   
        }
        else
        {
            bagReward bag_reward = GameDataMng.JsonToObject<bagReward>(data["RewardMsg"]);
            int.TryParse((string)data["Vip"], out vip);
            CheckResultPage chongzhi = PagesRoot.CreatePage<CheckResultPage>(false);
            chongzhi.SetData("CommonBg/YuanBaoChongZhi_1",
                                         yb, 
                                         MLString.YUAN_BAO,
                                        string.Format(MLString.VIP_LEVELUP, vip), 
                                        () => {
                                            BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(chongzhi.transform, new Vector3(0f, 0f, -37f));
                                            VipPage vippage_ = MainMenuMeths.Inst.SetBtnVipPage(true);
                                            baoxiang.SetData(bag_reward);
                                        },bag_reward);
        }
	}

	/// <summary>
	/// Expects the flags in the order user id, server, order id, end; each value is the text
	/// between one flag's end and the next flag's start. If any flag is missing, nothing is saved,
	/// and flags out of that order give a negative Substring length that throws.
	/// </summary>
	public void AddOrder(string msg)
	{
        int idxUserId = msg.IndexOf(MissingOrder.UserIdFlag);
        int idxServer = msg.IndexOf(MissingOrder.ServerFlag);
        int idxOrderId = msg.IndexOf(MissingOrder.OrderIdFlag);
        int idxEnd = msg.IndexOf(MissingOrder.EndFlag);
        MyDebug.LogError("data: " + msg + "idxUserId: " + idxUserId + " idxServer: " + idxServer + " idxOrderId: " + idxOrderId + " idxEnd: " + idxEnd);
        if (idxUserId != -1 && idxServer != -1 && idxOrderId != -1 && idxEnd != -1)
        {
            string userId = msg.Substring(idxUserId + MissingOrder.UserIdFlag.Length, idxServer - idxUserId - MissingOrder.UserIdFlag.Length);
            string server = msg.Substring(idxServer + MissingOrder.ServerFlag.Length, idxOrderId - idxServer - MissingOrder.ServerFlag.Length);
            string orderId = msg.Substring(idxOrderId + MissingOrder.OrderIdFlag.Length, idxEnd - idxOrderId - MissingOrder.OrderIdFlag.Length);

            string extraData = msg.Remove(idxUserId, idxEnd - idxUserId + MissingOrder.EndFlag.Length);
            MyDebug.LogError("userId: " + userId + " server: " + server + " orderId: " + orderId + " extraData: " + msg);
            AddOrder(userId, server, orderId, msg);
        }
	}

    protected void AddOrder(string userId, string server, string orderId)
    {
        MissingOrder missingOrder = new MissingOrder(int.Parse(userId), server, orderId);
        missingOrder.AddToList();
        MissingOrder.SaveMissingOrder();
    }

    protected void AddOrder(string userId, string server, string orderId, string extraData)
    {
        // int.Parse throws FormatException for a non-numeric userId before anything is added or
        // saved.
        MissingOrder missingOrder = new MissingOrder(int.Parse(userId), server, orderId, extraData);
        missingOrder.AddToList();
        MissingOrder.SaveMissingOrder();
    }

    protected void DestroyOrder(string orderId)
    {
        // Matches on the current user, the current server name and the order id; if nothing
        // matches, Find yields null, Remove removes nothing, and the list is still saved.
        MissingOrder missingOrder = GameDataMng.UserInfo.MissingOrderList.Find(order => order.UserId == GameDataMng.UserInfo.ID && order.Server == ExtDataUp.curGameServer.Name && order.OrderId == orderId);
        GameDataMng.UserInfo.MissingOrderList.Remove(missingOrder);
        MissingOrder.SaveMissingOrder();
    }

    /// <summary>
    /// Query, PassiveQuery and the after hooks do nothing in the base; polling helpers override
    /// Query.
    /// </summary>
    public virtual void Query(string productId, string orderId)
    {
		
    }

    public virtual void PassiveQuery()
    {
		
    }

	public virtual void afterSuccess(string orderID)
    {
    }

    public virtual void afterFailed(string orderID)
    {
    }

    public virtual void afterCancel(string orderID)
    {
    }

    // 调用安卓 com.lorberen.platform.platHelper.Buy() 方法
    protected static void commBuy(string customInfo, float amount)
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.platHelper");
        helper.CallStatic("Buy", customInfo, amount);
    }
    #endregion
}
