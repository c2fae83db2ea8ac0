/*
 * Registers five products for this AppStoreHelper variant, each with a store id, price 0 and an
 * empty name, then adds itself to Waitting.instance; buying and verifying are inherited.
 */
using System.Security.Cryptography;
using UnityEngine;

using LitJson;

/// <summary>
/// 专门用于泰国版 主要是为了走泰国的验证代码
/// </summary>
public class THAppStoreHelper : AppStoreHelper 
{
	public override void Init()
	{
        MyDebug.Log("THAppStoreHelper.Init");


		//以下是真实的充值币值以及道具
		addItemInfo(Store.EProduct.P100001, "tdki060" ,0,string.Empty);//60泰铢		
		addItemInfo(Store.EProduct.P100002, "tdki0190" ,0,string.Empty);//190泰铢		
		addItemInfo(Store.EProduct.P100003, "tdki0390" ,0,string.Empty);//390泰铢		
		addItemInfo(Store.EProduct.P100004, "tdki0660" ,0,string.Empty);//660泰铢		
		addItemInfo(Store.EProduct.P100005, "tdki02000" ,0,string.Empty);//2000泰铢

		Waitting.instance.AddWaittingObject (this);
	}
}
