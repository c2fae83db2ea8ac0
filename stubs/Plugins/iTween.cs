// Stand-in for the iTween plug-in: each call adds an iTween component to the target, which (after "delay") moves,
// scales, rotates, shakes, fades or counts over "time" seconds with its "easetype", loops if asked, and at the end
// sends "oncomplete" (with "oncompleteparams") to "oncompletetarget" or the target. Keys are read case-insensitively.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these nine ease types exist here, and any other ease name makes Enum.Parse in Launch
	/// throw; iTween itself also defines curves such as easeInOutQuad and the bounce family.
	/// </summary>
	public enum EaseType { easeOutExpo, linear, spring, easeInSine, easeOutSine, easeInOutSine, easeInBack, easeOutBack, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float time = 1f, delay, elapsed;
	EaseType ease = EaseType.easeOutExpo;
	LoopType loop = LoopType.none;
	bool begun, backwards, local;
	Vector3 from, to;
	Quaternion baseRot;
	float a0, a1;
	System.Random shake;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "moveto", args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, "moveto", Hash("position", position, "time", time)); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "moveby", args); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "movefrom", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scaleto", args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, "scaleto", Hash("scale", scale, "time", time)); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, "scalefrom", args); }
	public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, "scaleby", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotateto", args); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, "rotateadd", args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punchscale", args); }
	public static void PunchScale(GameObject target, Vector3 amount, float time) { Launch(target, "punchscale", Hash("amount", amount, "time", time)); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shakeposition", args); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { Launch(target, "shakeposition", Hash("amount", amount, "time", time)); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, "shakerotation", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fadeto", args); }
	public static void FadeFrom(GameObject target, float alpha, float time) { Launch(target, "fadefrom", Hash("alpha", alpha, "time", time)); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "colorto", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "valueto", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = args;
		tw.local = Bool(args, "islocal");
		if (args.ContainsKey("time")) tw.time = Num(args["time"]);
		if (args.ContainsKey("delay")) tw.delay = Num(args["delay"]);
		object e = args["easetype"], l = args["looptype"];
		if (e != null) tw.ease = e is EaseType et ? et : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
		if (l != null) tw.loop = l is LoopType lt ? lt : (LoopType)Enum.Parse(typeof(LoopType), l.ToString(), true);
		// The "from" tweens jump to their start at once, as iTween does.
		if (kind == "movefrom" || kind == "scalefrom" || kind == "fadefrom") tw.Begin();
	}

	static float Num(object o) { return Convert.ToSingle(o); }
	static bool Bool(Hashtable a, string k) { return a[k] is bool b && b; }

	Vector3 With(Vector3 v, string vecKey)
	{
		if (args[vecKey] is Vector3 given) v = given;
		if (args[vecKey] is Transform t) v = local ? t.localPosition : t.position;
		if (args.ContainsKey("x")) v.x = Num(args["x"]);
		if (args.ContainsKey("y")) v.y = Num(args["y"]);
		if (args.ContainsKey("z")) v.z = Num(args["z"]);
		return v;
	}

	Vector3 Position { get { return local ? transform.localPosition : transform.position; } set { if (local) transform.localPosition = value; else transform.position = value; } }

	float Alpha
	{
		get { Renderer r = GetComponentInChildren<Renderer>(); return r != null && r.material != null ? r.material.color.a : 1f; }
		set { foreach (Renderer r in GetComponentsInChildren<Renderer>()) if (r.material != null) { Color c = r.material.color; c.a = value; r.material.color = c; } }
	}

	Color Tint
	{
		get { Renderer r = GetComponentInChildren<Renderer>(); return r != null && r.material != null ? r.material.color : Color.white; }
		set { foreach (Renderer r in GetComponentsInChildren<Renderer>()) if (r.material != null) r.material.color = value; }
	}

	void Begin()
	{
		begun = true;
		switch (kind)
		{
			case "moveto": from = Position; to = With(from, "position"); break;
			case "movefrom": to = Position; from = With(to, "position"); Position = from; break;
			case "moveby": from = transform.localPosition; to = from + With(Vector3.zero, "amount"); break;
			case "scaleto": from = transform.localScale; to = With(from, "scale"); break;
			case "scalefrom": to = transform.localScale; from = With(to, "scale"); transform.localScale = from; break;
			case "scaleby": from = transform.localScale; to = Vector3.Scale(from, With(Vector3.one, "amount")); break;
			case "rotateto": from = local ? transform.localEulerAngles : transform.eulerAngles; to = With(from, "rotation"); break;
			case "rotateadd": baseRot = transform.localRotation; from = Vector3.zero; to = With(Vector3.zero, "amount"); break;
			case "punchscale": from = transform.localScale; to = With(Vector3.zero, "amount"); break;
			// The shake offsets come from a System.Random seeded with the instance ID, so the same
			// ID always gives the same shake pattern; iTween draws its shake offsets from Unity's
			// Random instead.
			case "shakeposition": from = transform.localPosition; to = With(Vector3.zero, "amount"); shake = new System.Random(GetInstanceID()); break;
			case "shakerotation": from = transform.localEulerAngles; to = With(Vector3.zero, "amount"); shake = new System.Random(GetInstanceID()); break;
			case "fadeto": from.x = Alpha; to.x = args.ContainsKey("alpha") ? Num(args["alpha"]) : args.ContainsKey("a") ? Num(args["a"]) : 0f; break;
			case "fadefrom": to.x = Alpha; from.x = Num(args["alpha"]); Alpha = from.x; break;
			case "colorto":
				Color c0 = Tint, c1 = args["color"] is Color given ? given : c0;
				foreach (string k in new[] { "r", "g", "b", "a" })
					if (args.ContainsKey(k)) { float v = Num(args[k]); if (k == "r") c1.r = v; else if (k == "g") c1.g = v; else if (k == "b") c1.b = v; else c1.a = v; }
				from = new Vector3(c0.r, c0.g, c0.b); to = new Vector3(c1.r, c1.g, c1.b); a0 = c0.a; a1 = c1.a;
				break;
			// Here "from" and "to" must be numbers, because Num converts them; iTween's ValueTo
			// can also tween Vector3, Color and Rect values.
			case "valueto": from.x = Num(args["from"]); to.x = Num(args["to"]); break;
		}
		if (args.ContainsKey("speed") && Num(args["speed"]) > 0) time = Vector3.Distance(from, to) / Num(args["speed"]);
	}

	void Update()
	{
		if (delay > 0f) { delay -= Time.deltaTime; if (delay > 0f) return; }
		if (!begun) Begin();
		elapsed += Time.deltaTime;
		float t = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
		Apply(backwards ? 1f - t : t);
		if (t < 1f) return;
		if (loop == LoopType.loop) { elapsed = 0f; return; }
		if (loop == LoopType.pingPong) { elapsed = 0f; backwards = !backwards; return; }
		Complete();
	}

	void Apply(float t)
	{
		float e = Ease(t);
		switch (kind)
		{
			case "moveto": case "movefrom": Position = Lerp(from, to, e); break;
			case "moveby": transform.localPosition = Lerp(from, to, e); break;
			case "scaleto": case "scalefrom": case "scaleby": transform.localScale = Lerp(from, to, e); break;
			case "rotateto": Vector3 r = Lerp(from, to, e); if (local) transform.localEulerAngles = r; else transform.eulerAngles = r; break;
			case "rotateadd": transform.localRotation = baseRot * Quaternion.Euler(to * e); break;
			case "punchscale": transform.localScale = from + to * (t >= 1f ? 0f : Mathf.Sin(t * Mathf.PI * 3f) * (1f - t)); break;
			case "shakeposition": transform.localPosition = t >= 1f ? from : from + Jitter(1f - t); break;
			case "shakerotation": transform.localEulerAngles = t >= 1f ? from : from + Jitter(1f - t); break;
			case "fadeto": case "fadefrom": Alpha = Lerp(from.x, to.x, e); break;
			case "colorto": Vector3 c = Lerp(from, to, e); Tint = new Color(c.x, c.y, c.z, Lerp(a0, a1, e)); break;
			case "valueto":
				float v = Lerp(from.x, to.x, e);
				object sent = args["from"] is int && args["to"] is int ? (object)(int)Math.Round(v) : v;
				// In this stub only valueto sends "onupdate", and no tween ever sends "onstart";
				// iTween supports both callbacks on every kind of tween.
				if (args["onupdate"] != null) Target("onupdatetarget").SendMessage(args["onupdate"].ToString(), sent, SendMessageOptions.DontRequireReceiver);
				break;
		}
	}

	static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
	static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }

	Vector3 Jitter(float k)
	{
		Func<float, float> r = a => ((float)shake.NextDouble() * 2f - 1f) * a * k;
		return new Vector3(r(to.x), r(to.y), r(to.z));
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.spring: return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * (float)Math.Pow(1f - t, 2.2f) + t) * (1f + 1.2f * (1f - t));
			case EaseType.easeInSine: return EZAnimation.Curve(9, 0, t);
			case EaseType.easeOutSine: return EZAnimation.Curve(9, 1, t);
			case EaseType.easeInOutSine: return EZAnimation.Curve(9, 2, t);
			case EaseType.easeInBack: return EZAnimation.Curve(0, 0, t);
			case EaseType.easeOutBack: return EZAnimation.Curve(0, 1, t);
			case EaseType.easeOutElastic: return EZAnimation.Curve(4, 1, t);
			default: return EZAnimation.Curve(5, 1, t);
		}
	}

	GameObject Target(string key) { return args[key] as GameObject ?? gameObject; }

	void Complete()
	{
		Destroy(this);
		if (args["oncomplete"] != null)
			Target("oncompletetarget").SendMessage(args["oncomplete"].ToString(), args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}
}
