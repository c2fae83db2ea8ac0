// Stand-in for the Unity engine's Resources, TextAsset and ScriptableObject: Resources.Load reads the
// folder Host.ResourcesRoot.
//   <path>.txt .json .bytes .xml  -> TextAsset (text and bytes)
//   <path>.png .jpg .jpeg         -> Texture2D (size only)
//   <path>.prefab.txt             -> GameObject template (not in the scene; Instantiate clones it)
// A prefab file is plain text, one entry a line ('#' starts a comment, leading blanks are ignored):
//   TypeName            adds a component (class name or full name) to the current object
//   .member = value     sets a field or property of the component above: text, number, true/false,
//                       enum member, or @path (the object at that path below the prefab's root, "@."
//                       for the root itself; given as GameObject, Transform or the member's component type)
//   position x y z      sets the current object's localPosition
//   inactive            makes the current object inactive
//   child NAME          starts a child object NAME under the current one; "end" closes it
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] data;
		internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); } }
	}

	public class ScriptableObject : Object { }

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly string[] textExts = { ".txt", ".json", ".bytes", ".xml" }, imageExts = { ".png", ".jpg", ".jpeg" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(Host.ResourcesRoot, path);
			if (type.IsAssignableFrom(typeof(GameObject)) && File.Exists(file + ".prefab.txt")) return Cached(file + ".prefab.txt", () => BuildPrefab(file + ".prefab.txt", Path.GetFileName(path)));
			string f = textExts.Select(e => file + e).FirstOrDefault(File.Exists);
			if (type.IsAssignableFrom(typeof(TextAsset)) && f != null) return Cached(f, () => new TextAsset(Path.GetFileName(path), File.ReadAllBytes(f)));
			f = imageExts.Select(e => file + e).FirstOrDefault(File.Exists);
			if (type.IsAssignableFrom(typeof(Texture2D)) && f != null)
				return Cached(f, () =>
				{
					Texture2D t = new Texture2D(4, 4) { name = Path.GetFileName(path) };
					t.LoadImage(File.ReadAllBytes(f));
					return t;
				});
			return null;
		}

		internal static void Forget() { loaded.Clear(); }

		static Object Cached(string key, Func<Object> make)
		{
			if (!loaded.TryGetValue(key, out Object o) || o == null) loaded[key] = o = make();
			return o;
		}

		static GameObject BuildPrefab(string file, string name)
		{
			List<Action> links = new List<Action>();
			GameObject root;
			Host.buildingTemplate = true;
			try
			{
				root = new GameObject(name);
				GameObject cur = root;
				Component last = null;
				int n = 0;
				foreach (string raw in File.ReadAllLines(file))
				{
					n++;
					string line = raw.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					string[] w = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
					if (w[0] == "child") { GameObject c = new GameObject(w[1]); c.transform.parent = cur.transform; cur = c; last = null; }
					else if (w[0] == "end") { cur = cur.transform.parent.gameObject; last = null; }
					else if (w[0] == "inactive") cur.SetActive(false);
					else if (w[0] == "position")
					{
						float[] v = w[1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
						cur.transform.localPosition = new Vector3(v[0], v[1], v[2]);
					}
					else if (line.StartsWith("."))
					{
						int eq = line.IndexOf('=');
						if (last == null || eq < 0) throw new FormatException(file + ":" + n + ": member line without a component or '='");
						links.Add(SetMember(last, line.Substring(1, eq - 1).Trim(), line.Substring(eq + 1).Trim(), root));
					}
					else
					{
						Type t = FindType(w[0]);
						if (t == null) throw new FormatException(file + ":" + n + ": no component type " + w[0]);
						last = cur.GetComponent(t) ?? cur.AddComponent(t);
					}
				}
			}
			finally { Host.buildingTemplate = false; }
			foreach (Action link in links) link();
			return root;
		}

		static Action SetMember(Component target, string member, string value, GameObject root)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
			FieldInfo f = target.GetType().GetField(member, all);
			PropertyInfo p = f == null ? target.GetType().GetProperty(member, all) : null;
			Type type = f?.FieldType ?? p?.PropertyType ?? throw new FormatException("no member " + member + " on " + target.GetType().Name);
			Action<object> set = v => { if (f != null) f.SetValue(target, v); else p.SetValue(target, v); };
			if (value.StartsWith("@"))
				return () =>
				{
					Transform t = value == "@." ? root.transform : root.transform.Find(value.Substring(1));
					if (t == null) throw new FormatException("no object " + value + " in prefab " + root.name);
					set(type == typeof(GameObject) ? t.gameObject : type == typeof(Transform) ? t : (object)t.gameObject.GetComponent(type));
				};
			object val = type == typeof(string) ? value : type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			set(val);
			return () => { };
		}

		static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
				.FirstOrDefault(x => (x.FullName == name || x.Name == name) && typeof(Component).IsAssignableFrom(x));
			return types[name] = t;
		}
	}
}
