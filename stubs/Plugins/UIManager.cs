// Stand-in for EZ GUI's UIManager, the input manager. Nothing is drawn or touched here, so the host hands input in
// through Tap and Type: a control is found by its object name or by the text it shows, and gets the pointer events a
// real tap makes (PRESS, then TAP) through its own OnInput, as EZ GUI delivers them. ShownText serves the host's show.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static float ScreenPos2LocalPos = 1f;

	static UIManager inst;

	// EZ GUI keeps one UIManager in the scene; it is made on first use.
	public static UIManager instance
	{
		get
		{
			if (inst == null) inst = new GameObject("UIManager").AddComponent<UIManager>();
			return inst;
		}
	}

	// A control is an EZ GUI control or any component with an OnInput(POINTER_INFO) of its own.
	static MethodInfo InputMethod(Component c)
	{
		if (c == null || c is IUIObject) return null;
		foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			ParameterInfo[] ps = m.GetParameters();
			if (m.Name == "OnInput" && ps.Length == 1 && (ps[0].ParameterType == typeof(POINTER_INFO) || ps[0].ParameterType == typeof(POINTER_INFO).MakeByRefType()))
				return m;
		}
		return null;
	}

	static bool IsControl(Component c)
	{
		if (c is IUIObject)
		{
			AutoSpriteControlBase s = c as AutoSpriteControlBase;
			return s == null || !s.IsHidden();
		}
		return InputMethod(c) != null;
	}

	static Component ControlOn(GameObject g)
	{
		foreach (Component c in g.GetComponentsInChildren<Component>()) if (c.gameObject == g && IsControl(c)) return c;
		return null;
	}

	// The control a matching object stands for: its own, else one of its children (a text with its buttons
	// laid over it), else the nearest one above it, else the nearest control beside it (a label next to its box).
	static Component ControlFor(Component match)
	{
		Component c = ControlOn(match.gameObject);
		if (c != null) return c;
		foreach (Component k in match.GetComponentsInChildren<Component>()) if (IsControl(k)) return k;
		for (Transform t = match.transform.parent; t != null; t = t.parent)
			if ((c = ControlOn(t.gameObject)) != null) return c;
		if (match.transform.parent == null) return null;
		float best = float.MaxValue;
		foreach (Transform t in match.transform.parent)
		{
			Component k = t == match.transform ? null : ControlOn(t.gameObject);
			float d = k == null ? best : Vector3.Distance(k.transform.position, match.transform.position);
			if (d < best) { best = d; c = k; }
		}
		return c;
	}

	static IEnumerable<Component> ActiveComponents()
	{
		foreach (GameObject root in Host.Roots)
			foreach (Component c in root.GetComponentsInChildren<Component>()) yield return c;
	}

	// Of all matches the one on the most recently created object wins (highest instance id): a dialog opened later
	// lies on top.
	static Component Find(string nameOrText, Func<Component, bool> accept)
	{
		Component best = null;
		int bestId = int.MinValue;
		foreach (Component c in ActiveComponents())
		{
			if (c is Transform && c.gameObject.name != nameOrText) continue;
			if (!(c is Transform) && ShownText(c) != nameOrText) continue;
			Component ctl = accept(c) ? c : ControlFor(c);
			int id = c.gameObject.GetInstanceID();
			if (ctl == null || !accept(ctl) || id < bestId) continue;
			best = ctl; bestId = id;
		}
		return best;
	}

	public static bool Tap(string nameOrText)
	{
		Component ctl = Find(nameOrText, IsControl);
		if (ctl == null) return false;
		Deliver(ctl, POINTER_INFO.INPUT_EVENT.PRESS);
		if (ctl != null) Deliver(ctl, POINTER_INFO.INPUT_EVENT.TAP);
		return true;
	}

	static void Deliver(Component ctl, POINTER_INFO.INPUT_EVENT evt)
	{
		Vector3 pos = ctl.transform.position;
		POINTER_INFO ptr = new POINTER_INFO
		{
			evt = evt, type = POINTER_INFO.POINTER_TYPE.TOUCHPAD, active = evt == POINTER_INFO.INPUT_EVENT.PRESS, isTap = true,
			devicePos = pos, origPos = pos, hitInfo = new RaycastHit { collider = ctl.GetComponent<Collider>() },
			ray = new Ray(pos - Vector3.forward, Vector3.forward), prevRay = new Ray(pos - Vector3.forward, Vector3.forward),
		};
		IUIObject ui = ctl as IUIObject;
		if (ui != null) { ui.OnInput(ref ptr); return; }
		MethodInfo m = InputMethod(ctl);
		try { m.Invoke(ctl, new object[] { ptr }); }
		catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
	}

	public static bool Type(string nameOrText, string text)
	{
		UITextField field = (UITextField)Find(nameOrText, c => c is UITextField);
		if (field == null) return false;
		field.Type(text);
		return true;
	}

	public static string ShownText(Component c)
	{
		string s = null;
		if (c is SpriteText st) s = st.IsHidden() ? null : st.PlainText;
		else if (c is UITextField f) s = f.spriteText != null ? ShownText(f.spriteText) : f.ShownText;
		else if (c is ControlBase cb) s = cb.spriteText != null ? ShownText(cb.spriteText) : cb.Text;
		return string.IsNullOrEmpty(s) ? null : s;
	}
}
