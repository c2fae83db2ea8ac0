/*
 * Wraps one lazily created card view with an optional glow and a highlight cover. Each read of
 * CardCommon creates the card if needed. With WantGuang set, each read replaces any glow with a
 * new one that punches in scale and is destroyed by DestroyObj when the tween ends; otherwise the
 * read removes the glow.
 */
using UnityEngine;

public class ZhenRongItem_S : UIListItemContainer
{
	CardCommon _cardBase;
	Goblin _blackCover;
	FadeInAndOut _coverFadeInAndOut;

	public bool IsGlitter = false;
	public bool WantGuang = false;

	Goblin guang;

	public CardCommon CardCommon
	{
		get
		{
			if(_cardBase == null)
			{
				_cardBase = ComUICtrl.CreateComponent<CardCommon>(transform, Vector3.zero);
			}

			if (WantGuang) {
				if(guang != null)
					GameObject.Destroy(guang.gameObject);

				guang = Goblin.CreateSimple(_cardBase.transform, new Vector3(0f, 0f, 5f), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
				guang.transform.localScale = new Vector3(1.225195f, 1.225195f, 1f);
				iTween.PunchScale(guang.gameObject, 
				                  iTween.Hash("x", 2, "y", 2, "time", 1.5f, 
				                              "onComplete", "DestroyObj", 
				                              "onCompleteTarget", gameObject,
				                              "onCompleteParams", guang.gameObject));
			}
			else
			{
				if(guang != null)
					GameObject.Destroy(guang.gameObject);
			}
	
			return _cardBase;
		}
	}

	public bool Selected
	{
		set
		{
			// Does nothing until CardCommon has been read at least once, because the cover copies
			// the card's scale.
			if(_cardBase == null)return;
			if(_blackCover == null)
			{
				_blackCover = Goblin.CreateSimple(transform, gbd_CommonBg.HighLightBorder, gbd_comm.CommonCard.Cells[2].SizeRect, "HighLight", GBE_Anchor.MiddleCenter);
				_blackCover.transform.localScale = _cardBase.transform.localScale;
				_blackCover.transform.localPosition = new Vector3(0f, 0f, -0.6f);
				_coverFadeInAndOut = _blackCover.gameObject.AddComponent<FadeInAndOut>();
			}

			// The fade runs only when deselected, IsGlitter is set and the card has no CardInfo.
			// Selecting shows the cover opaque, and deselecting makes it transparent.
			_coverFadeInAndOut.IsExecute = value == false && IsGlitter && _cardBase.CardInfo == null;
			_blackCover.SetCellColor(value == true ? Color.white : new Color(1f, 1f, 1f, 0f));
		}
	}

	void DestroyObj(GameObject obj)
	{
		if (obj != null) {
			GameObject.Destroy(obj);
		}
	}

	void Update()
	{
	}
}
