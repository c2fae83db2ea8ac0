// Stand-in for the Unity engine's drawing and sound parts. Nothing is drawn or played: textures,
// materials, renderers, cameras, colliders, particle emitters and audio sources keep their state only.
using System;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8, ARGB4444, RGB24, RGBA32, ARGB32, RGB565, DXT1, DXT5, BGRA32, PVRTC_RGB2, PVRTC_RGBA2, PVRTC_RGB4, PVRTC_RGBA4, ETC_RGB4, ATC_RGB4, ATC_RGBA8, ATF_RGB_DXT1, ATF_RGBA_JPG, ATF_RGB_JPG }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum CameraClearFlags { Skybox, Color, Depth, Nothing }
	public enum TextAlignment { Left, Center, Right }

	public class Texture : Object
	{
		static int lastHandle;
		/// <summary>
		/// Handles are consecutive numbers starting at 1, not the graphics-API texture pointers
		/// that GetNativeTexturePtr gives in Unity.
		/// </summary>
		readonly IntPtr handle = new IntPtr(++lastHandle);
		public int width { get; protected set; }
		public int height { get; protected set; }
		public TextureWrapMode wrapMode;
		public FilterMode filterMode = FilterMode.Bilinear;
		public IntPtr GetNativeTexturePtr() { return handle; }
	}

	public sealed class Texture2D : Texture
	{
		public TextureFormat format { get; private set; }
		Color[] pixels;
		public Color[] GetPixels() { return (Color[])(pixels ?? new Color[width * height]).Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }
		/// <summary>
		/// The mipmap and linear arguments are ignored; Unity uses them to create mip levels and to
		/// pick linear color space.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) { this.width = width; this.height = height; this.format = format; }

		// Reads the size from a PNG or JPEG header; there are no pixels to keep.
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!ImageSize(data, out w, out h)) return false;
			width = w; height = h; format = TextureFormat.ARGB32; pixels = null;
			return true;
		}

		internal static bool ImageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d == null || d.Length < 24) return false;
			if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
			{
				w = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
				h = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
				return true;
			}
			if (d[0] != 0xFF || d[1] != 0xD8) return false;
			for (int i = 2; i + 9 < d.Length;)
			{
				if (d[i] != 0xFF) return false;
				int marker = d[i + 1], len = d[i + 2] << 8 | d[i + 3];
				if (marker >= 0xC0 && marker <= 0xC3)
				{
					h = d[i + 5] << 8 | d[i + 6];
					w = d[i + 7] << 8 | d[i + 8];
					return true;
				}
				i += 2 + len;
			}
			return false;
		}
	}

	public sealed class Shader : Object
	{
		static readonly System.Collections.Generic.Dictionary<string, Shader> shaders = new System.Collections.Generic.Dictionary<string, Shader>();
		/// <summary>
		/// Any name gives a shader, made and cached on first request, whereas Unity's Shader.Find
		/// returns null for an unknown shader.
		/// </summary>
		public static Shader Find(string name) { if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name }; return s; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;
		readonly System.Collections.Generic.Dictionary<string, object> properties = new System.Collections.Generic.Dictionary<string, object>();
		public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
		public void SetColor(string propertyName, Color value) { properties[propertyName] = value; if (propertyName == "_Color") color = value; }
		public Material(Shader shader) { this.shader = shader; }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
	}

	public sealed class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
		public Mesh sharedMesh { get { return m; } set { m = value; } }
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		public bool enabled = true;
		/// <summary>
		/// Returns the stored material itself, where Unity's getter gives this renderer its own
		/// copy of the shared material.
		/// </summary>
		public Material material
		{
			get
			{
				if (mats.Length == 0) mats = new[] { new Material((Shader)null) };
				return mats[0];
			}
			set { mats = new[] { value }; }
		}
		public Material[] materials { get { return mats; } set { mats = value; } }
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class Camera : Behaviour
	{
		public CameraClearFlags clearFlags;
		public float depth;
		public static Camera main { get { foreach (GameObject g in Host.objects) if (g.tag == "MainCamera" && g.activeInHierarchy) { Camera c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; } return null; } }
		public static Camera mainCamera { get { return main; } }
	}

	public static class GL
	{
		/// <summary>
		/// Does nothing here; Unity passes the event to native plugins.
		/// </summary>
		public static void IssuePluginEvent(int eventID) { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public sealed class ParticleEmitter : Component
	{
		public bool useWorldSpace = true;
		public Vector3 rndVelocity;
		public float minSize = 0.1f, maxSize = 0.1f;
	}

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, minDistance = 1f, maxDistance = 500f, time;
		public int priority = 128;
		public bool loop, playOnAwake = true;
		// nothing is played: a looping sound plays on, any other one is over at once
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null && loop; }
		public void PlayOneShot(AudioClip oneShot) { }
	}
}
