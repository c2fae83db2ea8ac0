/*
 * Fills the item table for the PPStoreHelper base with six prices and descriptions. Ids stay
 * empty. Descriptions come from ChongZhiDesc2 with two numbers per item, for example 300 and 30
 * for P100002.
 */
using LitJson;
using UnityEngine;

public class FHPPStoreHelper : PPStoreHelper
{
    public override void Init()
    {
        MyDebug.Log("FHPPStoreHelper.Init");
        string payDescFormatter = MLString.ChongZhiDesc2;

        addItemInfo(Store.EProduct.P100001, "", 6, string.Format(payDescFormatter, 60, 6));
        addItemInfo(Store.EProduct.P100002, "", 30, string.Format(payDescFormatter, 300, 30));
        addItemInfo(Store.EProduct.P100003, "", 68, string.Format(payDescFormatter, 680, 100));
        addItemInfo(Store.EProduct.P100004, "", 198, string.Format(payDescFormatter, 1980, 390));
        addItemInfo(Store.EProduct.P100005, "", 328, string.Format(payDescFormatter, 3280, 720)); 
        addItemInfo(Store.EProduct.P100006, "", 648, string.Format(payDescFormatter, 6480, 1620));
    }
}
