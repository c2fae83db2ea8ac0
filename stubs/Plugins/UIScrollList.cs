// Stand-in for EZ GUI's scroll list (this game's version): UIScrollList, IUIListObject and UIListItemContainer.
// The list keeps its items under a "Mover" child, lays them out one after another along its orientation, moves the
// mover by scrollPos, and switches off the items that lie wholly outside viewableArea (clipContents). A proxy row
// (AddProxyItem) shows through a pooled node, which the list links to it as the row comes into view.
// ScrollToItem glides to an item over the given time and then reports the snapped item.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IUIListObject
{
	int Index { get; set; }
	GameObject gameObject { get; }
	Transform transform { get; }
	Vector3 localPosition { get; set; }
	Vector2 TopLeftEdge { get; }
	Vector2 BottomRightEdge { get; }
	Rect ClippingRect { get; set; }
	bool Clipped { get; set; }
	void Hide(bool tf);
	void FindOuterEdges();
	void SetList(UIScrollList list);
	UIScrollList GetScrollList();
}

public interface IUIListObjectProxy : IUIListObject
{
	void LinktoImp();
}

public class UIListItemContainer : ControlBase, IUIListObject
{
	protected int index;
	UIScrollList list;
	Vector2 topLeft, bottomRight;
	Rect clippingRect;
	bool clipped, hidden;

	public int Index { get { return index; } set { index = value; } }
	public Vector3 localPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }
	public Vector2 TopLeftEdge { get { return topLeft; } }
	public Vector2 BottomRightEdge { get { return bottomRight; } }
	public Rect ClippingRect { get { return clippingRect; } set { clippingRect = value; clipped = true; } }
	public bool Clipped { get { return clipped; } set { clipped = value; } }
	public void SetList(UIScrollList l) { list = l; }
	public UIScrollList GetScrollList() { return list; }

	public override void Start()
	{
		if (m_started) return;
		m_started = true;
		aAwake();
		Start2();
	}
	public virtual void aAwake() { }
	public virtual void Start2() { }
	public virtual void OnEnable() { }
	internal bool Started { get { return m_started; } }

	public void Hide(bool tf)
	{
		if (hidden == tf) return;
		hidden = tf;
		foreach (Renderer r in GetComponentsInChildren<Renderer>(true)) r.enabled = !tf;
		foreach (Collider c in GetComponentsInChildren<Collider>(true)) c.enabled = !tf;
	}
	public bool IsHidden() { return hidden; }

	// The box (in this item's own units) around its texts, sprite controls, box colliders and meshes.
	public void FindOuterEdges()
	{
		bool any = false;
		float minX = 0, maxX = 0, minY = 0, maxY = 0;
		Action<Transform, Vector3> add = (t, p) =>
		{
			Vector3 q = transform.InverseTransformPoint(t.TransformPoint(p));
			if (!any) { minX = maxX = q.x; minY = maxY = q.y; any = true; return; }
			minX = Mathf.Min(minX, q.x); maxX = Mathf.Max(maxX, q.x); minY = Mathf.Min(minY, q.y); maxY = Mathf.Max(maxY, q.y);
		};
		foreach (Component c in GetComponentsInChildren<Component>(true))
		{
			SpriteText st = c as SpriteText;
			if (st != null && st.Text.Length > 0)
			{
				add(st.transform, new Vector3(st.blockLeft, st.blockTop, 0));
				add(st.transform, new Vector3(st.blockLeft + st.boundary.x, st.blockTop - st.boundary.y, 0));
			}
			AutoSpriteControlBase sc = c as AutoSpriteControlBase;
			if (sc != null) { add(sc.transform, new Vector3(-sc.width / 2, sc.height / 2, 0)); add(sc.transform, new Vector3(sc.width / 2, -sc.height / 2, 0)); }
			BoxCollider box = c as BoxCollider;
			if (box != null) { add(box.transform, box.center - box.size / 2); add(box.transform, box.center + box.size / 2); }
			MeshFilter mf = c as MeshFilter;
			if (mf != null && mf.sharedMesh != null) foreach (Vector3 v in mf.sharedMesh.vertices) add(mf.transform, v);
		}
		topLeft = new Vector2(minX, maxY);
		bottomRight = new Vector2(maxX, minY);
	}
}

public class UIScrollList : MonoBehaviour
{
	public enum ORIENTATION { HORIZONTAL, VERTICAL }
	public enum DIRECTION { TOP_TO_BOTTOM, BOTTOM_TO_TOP }
	public delegate void ItemSnappedDelegate(IUIListObject item);

	public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
	public DIRECTION direction = DIRECTION.TOP_TO_BOTTOM;
	public Vector2 viewableArea;
	public float itemSpacing;
	public bool spacingAtEnds = true;
	public float extraEndSpacing;
	public bool clipContents = true;
	public bool touchScroll = true;
	public bool snap;
	public float minSnapDuration = 1f;
	public float scrollDecelCoef = 0.04f;
	public EZAnimation.EASING_TYPE snapEasing = EZAnimation.EASING_TYPE.Linear;
	public Action MoveStartDelegate;
	public Action MoveEndDelegate;
	public Action OnScrollToEnd;

	protected GameObject mover;
	protected List<IUIListObject> items = new List<IUIListObject>();
	protected List<IUIListObject> tempVisItems = new List<IUIListObject>();
	protected float scrollPos;
	protected Rect clientClippingRect;
	readonly HashSet<IUIListObject> proxies = new HashSet<IUIListObject>();
	readonly HashSet<IUIListObject> proxiesInView = new HashSet<IUIListObject>();
	ItemSnappedDelegate itemSnappedDel;
	IUIListObject snappedItem;
	float amtOfPlay, scrollDelta;
	bool dirty, autoScrolling;
	float glideFrom, glideTo, glideTime, glideDuration;
	IUIListObject glideItem;

	protected virtual void Awake()
	{
		mover = new GameObject("Mover");
		mover.transform.parent = transform;
		mover.transform.localPosition = Vector3.zero;
		mover.transform.localRotation = Quaternion.identity;
		mover.transform.localScale = Vector3.one;
	}

	public virtual void Start() { PositionItems(); }

	public Vector2 viewableAreaActual { get { return viewableArea; } }
	public int Count { get { return items.Count; } }
	public float UnviewableArea { get { return amtOfPlay; } }
	public IUIListObject SnappedItem { get { return snappedItem; } }
	// No finger drags a list here, so it is never being scrolled or moved by touch.
	public bool IsScrolling { get { return false; } }
	public bool ListMoved { get { return false; } }
	public bool AutoScrolling { get { return autoScrolling; } }
	public float ScrollDelta { get { return scrollDelta; } }
	public float ScrollPosition { get { return scrollPos; } set { ScrollListTo(value); } }

	public IUIListObject GetItem(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

	public void AddItem(GameObject go) { InsertItem(go.GetComponent<IUIListObject>(), items.Count); }
	public void AddItem(IUIListObject item) { InsertItem(item, items.Count); }
	public void AddProxyItem(IUIListObject proxy) { proxies.Add(proxy); InsertItem(proxy, items.Count); }

	public void InsertItem(IUIListObject item, int position)
	{
		if (item == null) return;
		position = Mathf.Clamp(position, 0, items.Count);
		items.Insert(position, item);
		item.SetList(this);
		if (!proxies.Contains(item))
		{
			item.transform.parent = mover.transform;
			item.transform.localRotation = Quaternion.identity;
		}
		// A row is built (started) as it joins the list, so it can be filled right after.
		if (item is UIListItemContainer row && !row.Started) { row.Index = position; row.Start(); }
		RepositionItems();
	}

	public void RemoveItem(int index, bool destroy = false, bool doEasing = false)
	{
		if (index < 0 || index >= items.Count) return;
		RemoveItem(items[index], destroy);
	}

	public void RemoveItem(IUIListObject item, bool destroy = false)
	{
		if (!items.Remove(item)) return;
		if (snappedItem == item) snappedItem = null;
		bool proxy = proxies.Remove(item);
		proxiesInView.Remove(item);
		// A proxy's pooled node goes with it when the list destroys its items, and is switched off
		// when no row left in the list shows through it.
		if (proxy && destroy && item.gameObject != null) Destroy(item.gameObject);
		if (proxy && !destroy && item.gameObject != null && !items.Exists(i => i.gameObject == item.gameObject)) item.gameObject.SetActive(false);
		if (!proxy && item.gameObject != null)
		{
			if (destroy) Destroy(item.gameObject);
			else { item.transform.parent = null; item.gameObject.SetActive(false); }
		}
		RepositionItems();
	}

	public void ClearList(bool destroy = false)
	{
		while (items.Count > 0) RemoveItem(items[items.Count - 1], destroy);
		scrollPos = 0;
		RepositionItems();
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del) { itemSnappedDel += del; }

	public void ScrollListTo(float pos)
	{
		float old = scrollPos;
		scrollPos = Mathf.Clamp01(pos);
		scrollDelta = scrollPos - old;
		PlaceMover();
	}

	// Scrolls so that the item sits in the middle of the view, gliding over scrollTime seconds.
	public void ScrollToItem(int index, float scrollTime = 0f)
	{
		IUIListObject item = GetItem(index);
		if (item == null) return;
		PositionItems();
		float target = PosOf(item);
		if (scrollTime <= 0f) { ScrollListTo(target); Snapped(item); return; }
		glideFrom = scrollPos; glideTo = target; glideTime = 0; glideDuration = scrollTime; glideItem = item;
		if (!autoScrolling && MoveStartDelegate != null) MoveStartDelegate();
		autoScrolling = true;
	}

	public void RepositionItems() { PositionItems(); dirty = true; }

	public void Update()
	{
		if (!autoScrolling) return;
		glideTime += Time.deltaTime;
		float t = Mathf.Clamp01(glideTime / glideDuration);
		ScrollListTo(EZAnimation.GetInterpolator(snapEasing)(t, glideFrom, glideTo - glideFrom, 1f));
		if (t < 1f) return;
		autoScrolling = false;
		Snapped(glideItem);
	}

	public void LateUpdate()
	{
		if (!dirty) return;
		PositionItems();
		dirty = items.Exists(i => i is UIListItemContainer c && c != null && !c.Started);
	}

	// The snap delegates hear only of a change of snapped item.
	void Snapped(IUIListObject item)
	{
		bool changed = snappedItem != item;
		snappedItem = item;
		if (MoveEndDelegate != null) MoveEndDelegate();
		if (changed && itemSnappedDel != null) itemSnappedDel(item);
		if (scrollPos >= 1f && OnScrollToEnd != null) OnScrollToEnd();
	}

	bool Vertical { get { return orientation == ORIENTATION.VERTICAL; } }
	float ViewLength { get { return Vertical ? viewableArea.y : viewableArea.x; } }

	// Items go downwards (vertical) or rightwards (horizontal) from the top/left edge of the view;
	// a BOTTOM_TO_TOP list goes the other way.
	float Sign { get { return Vertical ? (direction == DIRECTION.TOP_TO_BOTTOM ? -1f : 1f) : (direction == DIRECTION.TOP_TO_BOTTOM ? 1f : -1f); } }

	void Extent(IUIListObject item, out float lead, out float trail)
	{
		Vector3 s = proxies.Contains(item) ? Vector3.one : item.transform.localScale;
		float a = Vertical ? item.TopLeftEdge.y * s.y : item.TopLeftEdge.x * s.x;
		float b = Vertical ? item.BottomRightEdge.y * s.y : item.BottomRightEdge.x * s.x;
		// lead: offset from the item's origin to its edge that comes first along the list.
		if (Sign < 0) { lead = Mathf.Max(a, b); trail = Mathf.Min(a, b); } else { lead = Mathf.Min(a, b); trail = Mathf.Max(a, b); }
	}

	public void PositionItems()
	{
		if (mover == null) return;
		float sign = Sign;
		float start = -sign * ViewLength / 2;
		float cursor = start + (spacingAtEnds ? sign * itemSpacing : 0);
		for (int i = 0; i < items.Count; i++)
		{
			IUIListObject item = items[i];
			item.Index = i;
			if (!proxies.Contains(item)) item.FindOuterEdges();
			Extent(item, out float lead, out float trail);
			float at = cursor - lead;
			Vector3 p = item.localPosition;
			if (Vertical) { p.x = 0; p.y = at; } else { p.x = at; p.y = 0; }
			item.localPosition = p;
			cursor = at + trail + (i < items.Count - 1 ? sign * itemSpacing : 0);
		}
		if (items.Count > 0 && spacingAtEnds) cursor += sign * itemSpacing;
		if (items.Count > 0) cursor += sign * extraEndSpacing;
		amtOfPlay = Mathf.Max(0f, Mathf.Abs(cursor - start) - ViewLength);
		PlaceMover();
	}

	// Scroll position (0..1) that centres the item in the view.
	float PosOf(IUIListObject item)
	{
		if (amtOfPlay <= 0f) return 0f;
		Extent(item, out float lead, out float trail);
		float centre = (Vertical ? item.localPosition.y : item.localPosition.x) + (lead + trail) / 2;
		return Mathf.Clamp01(Sign * centre / amtOfPlay);
	}

	void PlaceMover()
	{
		if (mover == null) return;
		float off = -Sign * scrollPos * amtOfPlay;
		mover.transform.localPosition = Vertical ? new Vector3(0, off, 0) : new Vector3(off, 0, 0);
		clientClippingRect = new Rect(transform.position.x - viewableArea.x / 2, transform.position.y - viewableArea.y / 2, viewableArea.x, viewableArea.y);
		if (clipContents) ClipItems();
	}

	// Items wholly outside the view are switched off; those inside are on, partly visible ones get the clipping rect.
	void ClipItems()
	{
		float half = ViewLength / 2;
		float moverOff = Vertical ? mover.transform.localPosition.y : mover.transform.localPosition.x;
		foreach (IUIListObject item in items)
		{
			Extent(item, out float lead, out float trail);
			float c = (Vertical ? item.localPosition.y : item.localPosition.x) + moverOff;
			float lo = Mathf.Min(c + lead, c + trail), hi = Mathf.Max(c + lead, c + trail);
			bool outside = hi < -half || lo > half;
			bool proxy = proxies.Contains(item);
			if (!proxy && item.gameObject != null && item.gameObject.activeSelf == outside) item.gameObject.SetActive(!outside);
			if (outside) proxiesInView.Remove(item);
			else if (proxy && proxiesInView.Add(item) && item is IUIListObjectProxy row) row.LinktoImp();
			item.Hide(outside);
			if (outside) continue;
			if (lo < -half || hi > half) item.ClippingRect = clientClippingRect;
			else item.Clipped = false;
		}
	}
}
