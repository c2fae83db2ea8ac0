/*
 * Payment helper whose six products carry numeric store ids, int prices and display names. Buy
 * passes the id, name and order id to a static Java purchase method, and Verify forwards the SDK's
 * JSON result to the server.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;

using LitJson;

public class TStoreHelper : StoreHelper  
{
	public override void Init()
	{
        MyDebug.Log("TStoreHelper.Init");

		//以下是正式价格
		addItemInfo(Store.EProduct.P200001, "0910021911" ,2200,"55원보");		//正式价格
		addItemInfo(Store.EProduct.P200002, "0910021912" ,6000,"150원보");		//正式价格
		addItemInfo(Store.EProduct.P200003, "0910021913" ,12000,"300원보");		//正式价格
		addItemInfo(Store.EProduct.P200004, "0910021914" ,36000,"900원보");		//正式价格
		addItemInfo(Store.EProduct.P200005, "0910021915" ,60000,"1500원보");		//正式价格
		addItemInfo(Store.EProduct.P200006, "0910021916" ,120000,"3000원보");	//正式价格
	}

	public override void Buy(string productId, string orderId)
	{
        MyDebug.Log("TStoreHelper.Buy");

		string pId = getItemProductId (productId);
		string pName = getItemName (productId);
		
		MyDebug.Log ("pId = " + pId);
		MyDebug.Log ("pName = " + pName);
		
		
		AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.TStoreHelper");
		helper.CallStatic("purchase", pId, pName, orderId);
	}

	public override void Verify(string productId, string orderId, string data)
	{
        MyDebug.Log("TStoreHelper.Verify pid = " + productId + " oid = " + orderId);

		// ToObject sits outside the try, so malformed JSON escapes this method; inside, txid and
		// signdata are joined by a literal separator into one receipt, and the reply goes to
		// OnVerified.
		JsonData tmpData = JsonMapper.ToObject (data);
		try
		{
			string txid = (string)tmpData ["txid"];
			string signata = (string)tmpData ["signdata"];
			new WebRequest("AppStore"
				,string.Empty
				,OnVerified
				,"orderId"
				,orderId
				,"receipt"
				,txid + "[mana]" + signata
				,"Type"
				,"Incross"
                );
		}
		catch(JsonException e)
		{
            MyDebug.LogError(e.Message);
		}
	}
}
