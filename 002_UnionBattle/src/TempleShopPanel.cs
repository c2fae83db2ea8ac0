/*
 * Full-screen temple shop panel that lays out up to six goods as a horizontally scrolling list.
 * setData must supply the goods dictionary before Start runs. Start builds three columns, each
 * holding slot i on top and slot i+3 below, as TempleShopItem instances. Each item gets its
 * dictionary key as its index, plus this panel's parent for reward popups.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class TempleShopPanel : MyPanelBase
{
	private UIScrollList scrollList;

	private  int goodsTotal;
	private Dictionary<int, TempleShopGoodInfo> goods;

	public GameObject parent;

	public override void Start()
	{
		base.Start();

		ImageButton ib = ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, -45f, 0f), 0.6f);
		iTween.FadeFrom(ib.gameObject, 0f, 0.2f);
		scrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, -1f), "ScrollList",  new Vector2(133.3f, 200), false, UIScrollList.ORIENTATION.HORIZONTAL, 8f);

		scrollList.snap = true;
		scrollList.spacingAtEnds = false;

		scrollList.ClearList(true);

		// Never below 6. The loop below only reads keys 0 to 5, so a larger dictionary limits
		// nothing extra, and missing keys just leave gaps.
		goodsTotal = goods.Count < 6 ? 6 :goods.Count;
		ComUICtrl.CreateWallBg(gameObject, new Vector3(0, -25.94125f, 0), false, 420f).transform.localScale = new Vector3(1f, 1f, 1f);

		if (goodsTotal != 0)
		{
			// Three columns; for example, column 1 holds key 1 at y 0 and key 4 at y -40.
			for (int i = 0; i < 3; ++i)
			{
				UIListItemContainer contain = ComUICtrl.CreateComponent<UIListItemContainer>(transform,Vector3.zero);

				TempleShopGoodInfo info1;
				if (goods.TryGetValue(i, out info1))
				{
					TempleShopItem item1 = ComUICtrl.CreateComponent<TempleShopItem>(contain.transform, new Vector3(0, 0, 0));
					item1.setDate(i, info1);
					item1.parent = parent;
				}

				int idx2 = i + 3;
				TempleShopGoodInfo info2;
				if (idx2 < goodsTotal && goods.TryGetValue(idx2, out info2))
				{
					TempleShopItem item2 = ComUICtrl.CreateComponent<TempleShopItem>(contain.transform, new Vector3(0, -40, 0));
					item2.setDate(idx2, info2);
					item2.parent = parent;
				}

				scrollList.AddItem(contain.gameObject);
			}

			// Scrolls to the second column at once, since the duration is 0.
			scrollList.ScrollToItem(1, 0f);

		}

	}

	public void setData(Dictionary<int, TempleShopGoodInfo> data)
	{
		goods = data;
	}



	void Update()
	{	
	}
}
