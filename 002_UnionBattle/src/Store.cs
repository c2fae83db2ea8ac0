/*
 * Central purchase controller: a static front for buying plus a MonoBehaviour that receives string
 * callbacks and counts down unsettled orders. Init picks one StoreHelper subclass from
 * GameConfig.StoreType and lets it register its products. A purchase runs Buy, then
 * helper.Confirm, then requestOrderId, then the server order reply, then helper.Buy; results come
 * back through the handlers at the bottom, which call helper Verify and the after hooks. The order
 * fields are single static slots, so they describe only the latest purchase.
 */
using UnityEngine;

using LitJson;

/// <summary>
/// 内购(应用商店)，家庭账户(自己的游戏平台充值)
/// </summary>
public class Store : MonoBehaviour
{
	// product list / online product id list
	public enum EProduct
	{
		/// <summary>
		/// Member names double as keys: helpers register items under product.ToString() and
		/// Store.Buy sends that same name as the product id, so renaming a member changes both.
		/// </summary>
		P100001,
		P100002,
		P100003,
		P100004,
		P100005,
		P100006,
		P100007,
		P100008,
		P100009,
		P100010,
		P100011,
		P100012,
		P100013,
		P100014,

        P100031,
        P100032,
        P100033,
        P100034,
        P100035,

        P100050,
        P100051,
        P100052,
        P100053,
        P100054,
        P100055,
        P100056,
        P100057,

        P100058,
        P100059,
        P100060,
        P100061,

        P100062,
        P100063,

        P100064,
        P100065,
        P100066,
        P100067,
        P100068,

        P100069,
        P100070,

        P100071,
        P100072,
        P100073,
        P100074,
        P100075,
        P100076,
        P100077,
	
		P100078,
		P100079,
		P100080,
        P100081,
        P100082,

        P100090,
        P100091,
        P100092,
        P100093,
        P100094,
        P100095,

        P100096,

        P200001, //韩服 55원보
        P200002,//韩服 150원보
        P200003,//韩服 300원보
        P200004,//韩服 900원보
        P200005,//韩服 1500원보
        P200006,//韩服 3000원보

        P200007,
        P200008,
	}


	// order data
	static string productId;
	/// <summary>
	/// Holds the enum name from the last Store.Buy; helpers read it during verification to look up
	/// the item being reported.
	/// </summary>
	public static string ProductID { get { return productId; } }
	static string orderId;
	/// <summary>
	/// This field and the three below are filled from the order reply only when their keys are
	/// present; an absent key leaves the previous order's value.
	/// </summary>
	static string orderTime;
	public static string OrderTime { get { return orderTime; } }
	static string callbackUrl;
	public static string CallbackUrl { get { return callbackUrl; } }
	static string orderSign;
	public static string OrderSign { get { return orderSign; } }
	static string accessKey;
	public static string AccessKey { get { return accessKey; } }

	/// <summary>
	/// Null until Init runs; Buy uses it without a check, so Init must run before the first
	/// purchase.
	/// </summary>
	public static StoreHelper storeHelper;

	/// <summary>
	/// Each call builds a fresh helper, so its item dictionary starts empty and the Add calls in
	/// the helper's Init cannot meet duplicate keys.
	/// </summary>
	public static void Init()
	{
		// 根据StoreType引用包含的sdk类
		switch (GameConfig.StoreType)
		{
			case StoreType.TStore:
				storeHelper = new TStoreHelper();
				break;

			case StoreType.AppStore:
				storeHelper = new AppStoreHelper();
				break;

			case StoreType.NdStoreAndroid:
			case StoreType.NdStoreIOS:
				storeHelper = new NdStoreHelper();
				break;

			case StoreType.DownJoyStore:
				storeHelper = new DjStoreHelper();
				break;

			case StoreType.PritadexStore:
				storeHelper = new PritadexStoreHelper();
				break;

			case StoreType.FenveviaAppStore:
				storeHelper = new FenveviaAppStoreHelper();
				break;

			case StoreType.UCStore:
				storeHelper = new UCStoreHelper();
				break;

			case StoreType.YeepayStore:
				storeHelper = new YeepayStoreHelper();
				break;

			case StoreType.ChangWanStore:
				storeHelper = new CWStoreHelper();
				break;

			case StoreType.GaoQStore:
				storeHelper = new GQStoreHelper();
				break;
			case StoreType.PPStore:
				storeHelper = new PPStoreHelper();
				break;
			case StoreType.EngAppStore:
				storeHelper = new EngAppStoreHelper();
				break;
			case StoreType.GooglePlayStore:
				storeHelper = new GooglePlayStoreHelper();
				break;
			case StoreType.FHAppStore:
				storeHelper = new FHAppStoreHelper();
				break;
			case StoreType.FHStoreAndroid:
				storeHelper = new FHStoreAndroidHelper();
				break;
			case StoreType.DPay:
				storeHelper = new DPayStoreHelper();
				break;
            case StoreType.WdjStore:
                storeHelper = new WdjStoreHelper();
                break;
		    case StoreType.GfanStore:
                storeHelper = new GfanStoreHelper ();
                break;
			case StoreType.DuoKuStore :
				storeHelper= new DuoKuStoreHelper() ;
				break ;
			case StoreType.AnZhiStore :
				storeHelper= new AnZhiStoreHelper() ;
				break ;
			case StoreType.MoZhangStore :
				storeHelper= new MoZhangStoreHelper() ;
				break ;
			case StoreType.He10086Store :
				storeHelper= new He10086StoreHelper() ;
				break ;
            case StoreType.FH3gStore:
			    storeHelper = new FH3gStoreHelper();
			    break ;
            case StoreType.FHPPStore:
			    storeHelper = new FHPPStoreHelper();
			    break ;
            case StoreType.FHiToolsStore:
			    storeHelper = new FHiToolsStoreHelper();
			    break ;
            case StoreType.FHKYStore:
				storeHelper = new FHKYStoreHelper();
				break ;
            case StoreType.QihooStore:
				storeHelper = new QihooStoreHelper();
				break ;
			case StoreType.FHXMStore:
				storeHelper = new FHXMStoreHelper();
				break ;
			case StoreType.FHLenovoStore:
				storeHelper = new FHLenovoStoreHelper();
				break ;
			case StoreType.FHOppoStore:
				storeHelper = new OppoStoreHelper();
	            break ;
			case StoreType.FHJBStore:
				storeHelper = new FHJBStoreHelper();
				break ;
			case StoreType.MOLStore:
				storeHelper = new MOLStoreHelper();
				break ;
			case StoreType.AmigoStore:
				storeHelper = new AmigoStoreHelper();
				break ;
			case StoreType.VivoStore:
				storeHelper = new VivoStoreHelper();
				break ;
			case StoreType.HuaweiStore:
				storeHelper = new HuaweiStoreHelper();
				break ;
			case StoreType.GameViewStore:
				storeHelper = new GameViewStoreHelper();
				break ;
			case StoreType.KRAppStore:
				storeHelper = new KRAppStoreHelper();
				break;
			case StoreType.THAppStore:
				storeHelper = new THAppStoreHelper();
				break;
			case StoreType.VNAppStore:
				storeHelper = new VNAppStoreHelper();
				break;
			case StoreType.QvodStore:
				storeHelper = new QvodStoreHelper();
				break;
			case StoreType.MumayiStore:
				storeHelper = new MumayiStoreHelper();
				break;
			case StoreType.MzwStore:
				storeHelper = new MzwStoreHelper();
				break;
			case StoreType.UucunStore:
				storeHelper = new UucunStoreHelper();
				break;
			case StoreType.NaverStore://20150623 添加LineStore充值类型
				storeHelper = new NaverStoreHelper();
				break;
			case StoreType.GamebaseStore:
				storeHelper = new GamebaseStoreHelper();
				break;
			case StoreType.WP8AliStore:
				storeHelper = new WP8AliStoreHelper();
				break;
			case StoreType.PubgameStore:
				storeHelper = new PubgameStoreHelper ();
				break;
			case StoreType.FH5GwanStore:
				storeHelper = new FH5GwanStoreHelper ();
				break;
			case StoreType.FHYXGameStore:
				storeHelper = new FHYXGameStoreHelper ();
				break;
			case StoreType.FHCloudPointStore:
				storeHelper = new FHCloudPointStoreHelper ();
				break;
			case StoreType.FHAsStore:
				storeHelper = new FHAsStoreHelper ();
				break;
			case StoreType.FHYDStore:
				storeHelper = new FHYdStoreHelper ();
				break;
			case StoreType.OpenXlive:
				storeHelper = new OpenXliveStoreHelper ();
				break;
			// Unlisted store types get the base helper, whose Buy reports success at once with no
			// SDK.
			default:
				storeHelper = new StoreHelper();
				break;
		}

		// 初始化所有购物条目的参数
		storeHelper.Init();
	}

	/// <summary>
	/// Returns at once unless user info exists and there is a pending-order list or a non-empty
	/// missing-order list; only then is the helper created lazily.
	/// </summary>
	void Update()
	{
        if (GameDataMng.UserInfo == null || (GameDataMng.UserInfo.PendingOrderList == null && (GameDataMng.UserInfo.MissingOrderList == null || GameDataMng.UserInfo.MissingOrderList.Count == 0)))
		{
			return;
		}

		if (storeHelper == null)
		{
			Init();
		}

		// Verify Missing Order
		if (GameDataMng.UserInfo.MissingOrderHandled == 1)
		{
			// The base helper does nothing here; retries run only while MissingOrderHandled is 1.
			storeHelper.UpdateVerifyMissingOrder();
		}

        // Query
        if (GameDataMng.UserInfo.PendingOrderList != null)
		{
            // The passive-query countdown advances only while a pending list exists.
            storeHelper.UpdatePassiveQuery();
			foreach (PendingOrder order in GameDataMng.UserInfo.PendingOrderList.Values)
			{
				// A negative Delay takes the order out of the countdown; e.g. Delay 0.5 at 60 fps
				// reaches zero after about 30 frames, Query fires on that frame, and the order is
				// skipped once its Delay is below zero.
				if (order.Delay < 0)
				{
					continue;
				}

				order.Delay -= Time.deltaTime;
				if (order.Delay <= 0)
				{
					storeHelper.Query(order.ProductId, order.OrderId);
				}
			}
		}
	}

    /// <summary>
    /// productId is stored in the static field because the later steps read it from there; a second
    /// Buy before the order reply arrives replaces it.
    /// </summary>
    public static void Buy(EProduct product)
	{
		MyDebug.Log("Store.Buy");

		// 固化productId
		productId = product.ToString();

		// 部分商店需要确认 大多数商店直接进入下一步申请购买订单
		storeHelper.Confirm(productId, requestOrderId);
	}

	// 发出http的购物请求（orderId）
	static void requestOrderId()
	{
		MyDebug.Log("Store.requestOrderId");

		WebRequestHelper.RequestOrder(productId, requestOrderIdCallback);
	}

	/// <summary>
	/// Only status 0 continues: the optional fields are kept, the order id is read from "order",
	/// and the helper's Buy starts payment. Any other status ends the flow with no message.
	/// </summary>
	static void requestOrderIdCallback(LitJson.JsonData data)
	{
		MyDebug.Log("Store.requestOrderCallback");
		JsonData result = data["result"];

		int status = (int)result["status"];
		if (status == 0)
		{
            if (result.ContainsKey("time"))
            {
                orderTime = (string)result["time"];
            }

            if (result.ContainsKey("callbackurl"))
            {
                callbackUrl = (string)result["callbackurl"];
            }

            if (result.ContainsKey("signature"))
            {
                orderSign = (string)result["signature"];
            }

            if (result.ContainsKey("accesskey"))
            {
                accessKey = (string)result["accesskey"];
            }

			// orderId is read unconditionally, and the optional order data is available through
			// the static properties by the time helper.Buy runs.
			orderId = (string)result["order"];
			storeHelper.Buy(productId, orderId);
		}
	}

	/// <summary>
	/// Reached by name through SendMessage, as the base StoreHelper.Buy does with an empty string;
	/// data becomes the receipt, and Verify runs before afterSuccess.
	/// </summary>
	void OnSucceed(string data)
	{
		storeHelper.Verify(productId, orderId, data);
        storeHelper.afterSuccess(orderId);
	}

	/// <summary>
	/// 此方法为Android 回调方法只能带参数不能带返回值，用于回调给Unity侧服务器返回的充值数据,好添加到序列中
	/// </summary>
	/// <param name="msg">Message.</param>
	void AddOrder(string msg)
	{
		storeHelper.AddOrder(msg);
	}

	/// <summary>
	/// A null or empty message falls back to the generic retry text; after the tip, afterFailed
	/// gets the current static orderId.
	/// </summary>
	void OnFailed(string data)
	{
		string tip = string.Empty;
		if (!System.String.IsNullOrEmpty(data))
		{
			tip = data;
		}
		else
		{
			tip = MLString.AGAINCHONGZHI;
		}

		MyDebug.Log("Failed msg: " + tip);
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip, 2.5f);
       
	    storeHelper.afterFailed(orderId);
	}

	/// <summary>
	/// The parameter shadows the static orderId, so the order passed in is verified, with an empty
	/// product id and receipt.
	/// </summary>
	void OnCheckSucceed(string orderId)
	{
		storeHelper.Verify(string.Empty, orderId, string.Empty);
        storeHelper.afterSuccess(orderId);
	}

	void OnCheckFailed(string orderId)
	{
		storeHelper.afterFailed(orderId);
	}

	/// <summary>
	/// Cancellation reuses the failure path with the cancel text, so afterFailed runs and
	/// afterCancel is not called here.
	/// </summary>
	void OnCancel(string data)
	{
		OnFailed(MLString.QU_XIAO_GOU_MAI);
	}
}
