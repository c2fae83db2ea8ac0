// Stand-in for EZ GUI's controls (this game's version of them): the pointer record, the delegates, ControlBase,
// the sprite-based controls (UIButton, UITextField, UIProgressBar, UISlider), UIPanel, the list item container and
// the sprite frame types. Controls keep their text, state and delegates; a button runs its callbacks on a tap.
using System;
using System.Reflection;
using UnityEngine;

public struct POINTER_INFO
{
	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }
	public enum POINTER_TYPE { MOUSE, TOUCHPAD, RAY }

	public INPUT_EVENT evt;
	public POINTER_TYPE type;
	public bool active;
	public bool isTap;
	public bool callerIsControl;
	public Vector3 devicePos;
	public Vector3 origPos;
	public Vector3 inputDelta;
	public Ray ray;
	public Ray prevRay;
	public RaycastHit hitInfo;
}

public delegate void EZValueChangedDelegate(IUIObject obj);
public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public interface IUIObject
{
	bool controlIsEnabled { get; set; }
	GameObject gameObject { get; }
	Transform transform { get; }
	void OnInput(ref POINTER_INFO ptr);
}

public interface IKeyFocusable { }

/// <summary>
/// Empty here. In EZ GUI these hold the animations a control plays when it changes state, so the
/// transition lists UIButton builds in this stub carry nothing to play.
/// </summary>
public class EZTransition { }
public class EZTransitionList { }

public struct SPRITE_FRAME { public Rect uvs; }
public class CSpriteFrame
{
	public Rect uvs;
	public CSpriteFrame(SPRITE_FRAME f) { uvs = f.uvs; }
}
public class TextureAnim
{
	public string name;
	public CSpriteFrame[] spriteFrames = new CSpriteFrame[0];
	public TextureAnim(string name) { this.name = name; }
}

public abstract class ControlBase : MonoBehaviour, IUIObject
{
	protected bool m_controlIsEnabled = true;
	protected bool m_started;
	protected bool deleted;
	protected string text = "";
	public SpriteText spriteText;
	public bool includeTextInAutoCollider;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	protected EZInputDelegate inputDelegate;
	protected EZValueChangedDelegate changeDelegate;

	public virtual bool controlIsEnabled { get { return m_controlIsEnabled; } set { m_controlIsEnabled = value; } }

	public virtual string Text
	{
		get { return text; }
		set { text = value ?? ""; if (spriteText != null) spriteText.Text = text; }
	}

	public virtual string[] States { get { return new string[0]; } }
	public virtual EZTransitionList GetTransitions(int index) { return null; }
	public virtual EZTransitionList[] Transitions { get { return null; } set { } }

	public virtual void Start()
	{
		if (m_started) return;
		m_started = true;
		if (spriteText != null && text.Length > 0) spriteText.Text = text;
	}

	public virtual void UpdateCollider() { }

	protected void AddCollider()
	{
		if (collider == null) gameObject.AddComponent<BoxCollider>();
		UpdateCollider();
	}

	public virtual void OnInput(ref POINTER_INFO ptr) { }
	public virtual void OnInput(POINTER_INFO ptr) { OnInput(ref ptr); }

	public void SetInputDelegate(EZInputDelegate del) { inputDelegate = del; }
	public void AddInputDelegate(EZInputDelegate del) { inputDelegate += del; }
	public void SetValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate = del; }
	public void AddValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate += del; }

	// Calls scriptWithMethodToInvoke.methodToInvoke by name, as the editor-wired EZ GUI callback does.
	protected void InvokeMethod()
	{
		if (scriptWithMethodToInvoke == null || string.IsNullOrEmpty(methodToInvoke)) return;
		for (Type t = scriptWithMethodToInvoke.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(methodToInvoke, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m != null) { m.Invoke(scriptWithMethodToInvoke, null); return; }
		}
		Debug.LogError("methodToInvoke " + methodToInvoke + " not found on " + scriptWithMethodToInvoke.GetType().Name);
	}

	protected void OnDestroy() { deleted = true; }
}

// A control drawn from a sprite: a size, named image states, transitions, and Hide.
public abstract class AutoSpriteControlBase : ControlBase
{
	public float width;
	public float height;
	public TextureAnim[] states = new TextureAnim[0];
	protected EZTransitionList[] transitions = new EZTransitionList[0];
	protected bool m_hidden;

	protected virtual void Awake()
	{
		// Adds a MeshRenderer with no mesh or material, so nothing is drawn; EZ GUI builds the
		// sprite's mesh from its frames and size.
		if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>();
	}

	public override void Start()
	{
		if (m_started) return;
		base.Start();
		if (collider == null) AddCollider();
	}

	public override string[] States { get { return Array.ConvertAll(states, s => s.name); } }
	public override EZTransitionList GetTransitions(int index) { return index >= 0 && index < transitions.Length ? transitions[index] : null; }
	public override EZTransitionList[] Transitions { get { return transitions; } set { transitions = value; } }

	// The control's drawn sprite: hiding it stops the drawing only; the control still takes input.
	public class SpriteMesh
	{
		readonly AutoSpriteControlBase owner;
		public SpriteMesh(AutoSpriteControlBase owner) { this.owner = owner; }
		public void Hide(bool tf) { if (owner.renderer != null) owner.renderer.enabled = !tf; }
	}
	public SpriteMesh spriteMesh { get { return new SpriteMesh(this); } }

	public virtual void SetSize(float w, float h) { width = w; height = h; UpdateCollider(); }

	public override void UpdateCollider()
	{
		BoxCollider box = collider as BoxCollider;
		if (box == null) return;
		box.size = new Vector3(width, height, 0.001f);
		box.center = Vector3.zero;
	}

	public virtual void Hide(bool tf)
	{
		m_hidden = tf;
		if (renderer != null) renderer.enabled = !tf;
		if (collider != null) collider.enabled = !tf;
		if (spriteText != null) spriteText.Hide(tf);
	}
	public bool IsHidden() { return m_hidden; }
}

public class UIButton : AutoSpriteControlBase
{
	public enum CONTROL_STATE { NORMAL, OVER, ACTIVE, DISABLED }

	protected CONTROL_STATE m_ctrlState;
	public Action ButtonCallBack;

	public CONTROL_STATE controlState { get { return m_ctrlState; } }

	protected override void Awake()
	{
		base.Awake();
		states = new[] { new TextureAnim("Normal"), new TextureAnim("Over"), new TextureAnim("Active"), new TextureAnim("Disabled") };
		transitions = new[] { new EZTransitionList(), new EZTransitionList(), new EZTransitionList(), new EZTransitionList() };
	}

	public override bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; SetControlState(value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED); }
	}

	public virtual void SetControlState(CONTROL_STATE s) { m_ctrlState = s; }

	public override void OnInput(ref POINTER_INFO ptr)
	{
		if (deleted) return;
		if (!m_controlIsEnabled) { base.OnInput(ref ptr); return; }
		if (inputDelegate != null) inputDelegate(ref ptr);
		if (!m_controlIsEnabled) { base.OnInput(ref ptr); return; }

		switch (ptr.evt)
		{
			case POINTER_INFO.INPUT_EVENT.PRESS:
			case POINTER_INFO.INPUT_EVENT.DRAG: SetControlState(CONTROL_STATE.ACTIVE); break;
			case POINTER_INFO.INPUT_EVENT.MOVE: SetControlState(CONTROL_STATE.OVER); break;
			case POINTER_INFO.INPUT_EVENT.TAP:
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF: SetControlState(CONTROL_STATE.NORMAL); break;
		}
		base.OnInput(ref ptr);

		// Invoked last, in case a callback destroys the button.
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) return;
		if (ButtonCallBack != null) ButtonCallBack();
		InvokeMethod();
		if (changeDelegate != null) changeDelegate(this);
	}

	public static UIButton Create(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		return go.AddComponent<UIButton>();
	}
}

public class UITextField : AutoSpriteControlBase, IKeyFocusable
{
	public int maxLength;
	public bool password;
	public bool allowClickCaretPlacement;
	public Vector2 caretSize;
	public Vector3 caretOffset;

	protected override void Awake()
	{
		base.Awake();
		states = new[] { new TextureAnim("Field graphic"), new TextureAnim("Caret") };
	}

	public override string Text
	{
		get { return text; }
		set { text = value ?? ""; if (spriteText != null) spriteText.Text = ShownText; }
	}

	internal string ShownText { get { return password ? new string('*', text.Length) : text; } }

	// ControlBase.Start shows the plain text; a password field keeps its mask.
	public override void Start()
	{
		base.Start();
		if (spriteText != null) spriteText.Text = ShownText;
	}

	// Text typed into the field: cut at maxLength, then the changed delegate hears of it.
	internal void Type(string typed)
	{
		if (maxLength > 0 && typed.Length > maxLength) typed = typed.Substring(0, maxLength);
		Text = typed;
		if (changeDelegate != null) changeDelegate(this);
	}
}

/// <summary>
/// Both add nothing to AutoSpriteControlBase in this stub, unlike EZ GUI, where a progress bar and
/// a slider hold a Value and draw it.
/// </summary>
public class UIProgressBar : AutoSpriteControlBase { }
public class UISlider : AutoSpriteControlBase { }
public class AutoSprite : MonoBehaviour
{
	void Awake() { if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>(); }
}

public class UIPanel : MonoBehaviour
{
	public virtual void Start() { }
}
