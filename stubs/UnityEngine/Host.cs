// Stand-in for the Unity engine's player loop: the scene's objects, the frame (Start, Update, Invoke,
// coroutines, LateUpdate, end-of-frame destroys), message calls by name, and Instantiate's copying.
// Host is not part of Unity: the Player and the tests drive the stand-in through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Invocation { public MonoBehaviour owner; public string method; public float at; }

		public static string ResourcesRoot = "Resources";
		public static string DataPath { get { return Application.persistentDataPath; } set { Application.persistentDataPath = value; } }
		public static void LoadBuildSettings(string file) { AndroidJavaClass.Load(file); }
		public static List<GameObject> Roots { get { return objects.Where(g => !g.destroyed && g.transform.parent == null).ToList(); } }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		internal static bool buildingTemplate;

		internal static void Register(GameObject g) { if (!g.isTemplate) objects.Add(g); }

		/// <summary>
		/// One call runs exactly one frame of the given length, 1/30 s by default, and not the real
		/// elapsed time; there is no FixedUpdate, physics or rendering pass, unlike Unity's player
		/// loop.
		/// </summary>
		public static void RunFrame(float deltaTime = 1f / 30)
		{
			Time.Advance(deltaTime);
			List<MonoBehaviour> live = objects.ToArray().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(Alive).ToList();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Alive(mb)) { mb.started = true; CallHook(mb, "Start"); }
			foreach (MonoBehaviour mb in live) if (mb.started && Alive(mb)) CallHook(mb, "Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i) || i.at > Time.time) continue;
				invokes.Remove(i);
				CallMethod(i.owner, i.method, null, out bool found);
				if (!found) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
			}
			foreach (Coroutine c in routines.ToArray())
				if (routines.Contains(c) && Ready(c)) Step(c);
			foreach (MonoBehaviour mb in live) if (mb.started && Alive(mb)) CallHook(mb, "LateUpdate");
			foreach (KeyValuePair<Object, float> p in pendingDestroys.ToArray())
				if (p.Value <= Time.time) { pendingDestroys.Remove(p); DestroyNow(p.Key); }
		}

		public static void Reset()
		{
			foreach (GameObject g in Roots) DestroyNow(g);
			objects.Clear(); invokes.Clear(); routines.Clear(); pendingDestroys.Clear();
			Time.Reset(); PlayerPrefs.Forget(); Resources.Forget(); AndroidJavaClass.Forget();
		}

		static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.go.activeInHierarchy; }

		internal static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			if (methods.TryGetValue((type, name, withArg), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
			{
				MethodInfo[] all = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length <= 1).ToArray();
				m = all.FirstOrDefault(x => x.GetParameters().Length == (withArg ? 1 : 0)) ?? all.FirstOrDefault();
			}
			return methods[(type, name, withArg)] = m;
		}

		internal static object CallMethod(object target, string name, object arg, out bool found)
		{
			MethodInfo m = FindMethod(target.GetType(), name, arg != null);
			found = m != null;
			if (m == null) return null;
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (Exception e) { Debug.LogError((e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).ToString()); return null; }
		}

		internal static void CallHook(MonoBehaviour mb, string hook)
		{
			MethodInfo m = FindMethod(mb.GetType(), hook, false);
			if (m == null || m.GetParameters().Length != 0) return;
			object r = CallMethod(mb, hook, null, out bool found);
			if (r is IEnumerator e && !mb.destroyed) StartRoutine(mb, e);
		}

		internal static bool Send(GameObject g, string name, object arg)
		{
			if (!g.activeInHierarchy) return false;
			bool any = false;
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (mb.destroyed) continue;
				CallMethod(mb, name, arg, out bool found);
				any |= found;
			}
			return any;
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			CallHook(mb, "Awake");
			if (mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) CallHook(mb, "OnEnable");
		}

		internal static void ActivationChanged(GameObject g, bool nowActive)
		{
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (nowActive) { if (!mb.awoken) Wake(mb); else if (mb.enabled) CallHook(mb, "OnEnable"); }
				else { if (mb.awoken && mb.enabled) CallHook(mb, "OnDisable"); StopRoutines(c => c.owner == (object)mb); }
			}
			foreach (Transform child in g.transform.children.ToArray())
				if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push(e);
			routines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.steppedFrame = Time.frameCount;
			while (true)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogError(e.ToString()); StopRoutines(x => x == c); return; }
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { StopRoutines(x => x == c); return; }
					continue;
				}
				if (top.Current is IEnumerator inner) { c.stack.Push(inner); continue; }
				c.waitingFor = top.Current;
				if (top.Current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (c.steppedFrame == Time.frameCount) return false;
			if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { StopRoutines(x => x == c); return false; }
			if (c.waitingFor is WaitForSeconds) return Time.time >= c.resumeAt;
			if (c.waitingFor is Coroutine other) return other.done;
			if (c.waitingFor is WWW www) return www.isDone;
			// Any other yielded value, null included, resumes on the next frame's coroutine pass;
			// Unity resumes WaitForEndOfFrame later in the same frame and WaitForFixedUpdate after
			// the next physics step.
			return true;
		}

		internal static void StopRoutines(Predicate<Coroutine> which)
		{
			foreach (Coroutine c in routines.Where(x => which(x)).ToArray()) { c.done = true; routines.Remove(c); }
		}

		internal static void MarkDestroy(Object o, float at) { pendingDestroys.Add(new KeyValuePair<Object, float>(o, at)); }

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				Transform parent = g.transform.parentT;
				DestroyTree(g, g.activeInHierarchy);
				parent?.children.Remove(g.transform);
				g.transform.parentT = null;
			}
			else if (o is Transform) Debug.LogError("Destroying the Transform component is not permitted. Destroy the GameObject instead.");
			else if (o is Component c) { DestroyComponent(c, c.go.activeInHierarchy); c.go.components.Remove(c); }
			else o.destroyed = true;
		}

		static void DestroyTree(GameObject g, bool active)
		{
			foreach (Component c in g.components.ToArray()) DestroyComponent(c, active);
			foreach (Transform child in g.transform.children.ToArray()) DestroyTree(child.gameObject, active && child.gameObject.activeSelf);
			g.destroyed = true;
			objects.Remove(g);
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
			{
				if (active && mb.enabled) CallHook(mb, "OnDisable");
				CallHook(mb, "OnDestroy");
			}
			c.destroyed = true;
			invokes.RemoveAll(i => i.owner == (object)c);
			StopRoutines(r => r.owner == (object)c);
		}

		internal static Object Clone(Object original)
		{
			if (original is GameObject || original is Component)
			{
				GameObject src = original as GameObject ?? ((Component)original).go;
				Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				GameObject root = CopyNode(src, null, map);
				root.name = src.name + "(Clone)";
				foreach (Object k in map.Values.ToArray()) if (k is Component && !(k is Transform)) Remap(k, map);
				foreach (GameObject g in root.transform.Subtree().ToArray())
					if (g.activeInHierarchy) foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray()) Wake(mb);
				return map[original];
			}
			Object copy = original.ShallowCopy();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject CopyNode(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			if (!src.activeSelf) g.SetActive(false);
			Transform t = g.transform, st = src.transform;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			if (parent != null) { t.parentT = parent; parent.children.Add(t); }
			map[src] = g; map[st] = t;
			foreach (Component c in src.components.Skip(1).ToArray())
			{
				if (c.destroyed) continue;
				Component k = (Component)c.ShallowCopy();
				k.go = g;
				if (k is MonoBehaviour mb) mb.awoken = mb.started = false;
				g.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in st.children.ToArray()) CopyNode(child.gameObject, t, map);
			return g;
		}

		static void Remap(Object k, Dictionary<Object, Object> map)
		{
			for (Type t = k.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(k);
					if (v is Object o && map.TryGetValue(o, out Object n)) f.SetValue(k, n);
					else if (v is Array a && a.Rank == 1)
					{
						Array copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object ne)) copy.SetValue(ne, i);
						f.SetValue(k, copy);
					}
					else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						IList copy = (IList)Activator.CreateInstance(v.GetType(), v);
						for (int i = 0; i < copy.Count; i++)
							if (copy[i] is Object e && map.TryGetValue(e, out Object ne)) copy[i] = ne;
						f.SetValue(k, copy);
					}
				}
		}
	}
}
