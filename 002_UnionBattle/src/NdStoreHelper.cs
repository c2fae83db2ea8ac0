/*
 * Registers one of two catalogs based on the current game config and pays through NdPlatform.
 * Before each payment the order id is appended to a JSON list kept in the current user's settings
 * under LeakOrder. The success, failure and cancel hooks remove it again, so the list holds orders
 * with no reported outcome. Verify sends the receipt and config id to the AppStore endpoint, with
 * replies going to OnVerified.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class NdStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("NdStoreHelper.Init");
        // Configs 34 and 57 get seven products with short ids. Any other config gets six products
        // whose ids share a package-style prefix; e.g. P100003 maps to the prefix plus yb680 at
        // price 68.
        if (GameConfig.curConfig == 34 || GameConfig.curConfig == 57)
        {
            addItemInfo(Store.EProduct.P100001, "yb10", 10, MLString.CHONG_ZHI100_YUAN_BAO);
            addItemInfo(Store.EProduct.P100002, "yb30", 30, MLString.CHONG_ZHI300_YUAN_BAO);
            addItemInfo(Store.EProduct.P100003, "yb50", 50, MLString.CHONG_ZHI500_YUAN_BAO);
            addItemInfo(Store.EProduct.P100004, "yb100", 100, MLString.CHONG_ZHI1000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100005, "yb200", 200, MLString.CHONG_ZHI2000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100006, "yb500", 500, MLString.CHONG_ZHI5000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100007, "yb1000", 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
        }
        else
        {
            string prefix = "com.lorberen.zsmj.";
            addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
            addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
            addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
            addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
            addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
            addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
        }
    }
    
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("NdStoreHelper.Buy " + productId + " " + orderId);
        var mappingId = getItemProductId(productId);
        MyDebug.Log(mappingId);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
        addOrderToList(orderId);
        int price = getItemPrice(productId);
        // With any debug level above zero the charged amount drops to 1; e.g. a price of 100
        // becomes 1, while name and mapped id stay the same.
        if(MyDebug.CurDebugLevel > 0)
        {
            price = 1;
        }
        NdPlatform.uniPay(orderId, mappingId, getItemName(productId), price, price, 1, String.Empty);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("NdStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        new WebRequest("AppStore", string.Empty, this.OnVerified, 
                       "orderId", orderId, "receipt", receipt, "Type", "91Android", "ConfigID", GameConfig.curConfig.ToString());
    }
    
    public override void afterSuccess(string orderID)
    {
        removeOrderInList(orderID);
    }
    
    public override void afterFailed(string orderID)
    {
        removeOrderInList(orderID);
    }
    
    public override void afterCancel(string orderID)
    {
        removeOrderInList(orderID);
    }

    /// <summary>
    /// Reads the stored list, appends the order id and writes the whole list back. An empty or
    /// missing setting starts a new list, and adding an id twice keeps two entries.
    /// </summary>
    private void addOrderToList(string orderID)
    {
        string list_json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);
        List<string> list = new List<string>();
        Debug.Log("order_json:" + list_json);
        if(!string.IsNullOrEmpty(list_json))
        {
            list = JsonMapper.ToObject<List<string>>(list_json);
        }
        list.Add(orderID);
        list_json = JsonMapper.ToJson(list);
        MyDebug.Log("set: " + list_json);
        UserSetting.getCurUserSetting().setAttr("LeakOrder", list_json);
    }

    private void removeOrderInList(string orderID)
    {
        string list_json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);
        List<string> list = new List<string>();
        if(!string.IsNullOrEmpty(list_json))
        {
            list = JsonMapper.ToObject<List<string>>(list_json);
        }
        // List.Remove drops only the first matching entry, so a duplicated id leaves one copy. An
        // id not in the list changes nothing, though the list is still written back.
        list.Remove(orderID);
        list_json = JsonMapper.ToJson(list);
        UserSetting.getCurUserSetting().setAttr("LeakOrder", list_json);
    }
}
