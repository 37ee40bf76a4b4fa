// Stand-in for Unity's rendering objects: Shader, Material (a property store), Renderer/MeshRenderer, Camera (ray and
// point conversions, no rendering), Light, AudioListener, and the assets Texture2D, Sprite, TextAsset, AudioClip.
// Plain Unity stand-in: nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public partial class Shader : Object
	{
		public static int globalMaximumLOD { get; set; } = int.MaxValue;
		/// <summary>
		/// Any name gives a new Shader here, while Unity returns null when no shader has that name.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public partial class Material : Object
	{
		readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
		public Shader shader { get; set; }
		public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; }
		public Material(Material source) { shader = source.shader; name = source.name; foreach (var p in source.m_Props) m_Props[p.Key] = p.Value; }
		T Get<T>(string n, T def) => m_Props.TryGetValue(n, out object v) ? (T)v : def;
		public float GetFloat(string n) => Get(n, 0f);
		public void SetFloat(string n, float v) => m_Props[n] = v;
		public Color GetColor(string n) => Get(n, Color.white);
		public void SetColor(string n, Color v) => m_Props[n] = v;
		public Texture GetTexture(string n) => Get<Texture>(n, null);
		public void SetTexture(string n, Texture v) => m_Props[n] = v;
		public Vector2 GetTextureOffset(string n) => Get(n + "_ST_Offset", Vector2.zero);
		public void SetTextureOffset(string n, Vector2 v) => m_Props[n + "_ST_Offset"] = v;
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
	}

	public partial class Renderer : Component
	{
		Material m_Shared, m_Instance;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get => m_Shared; set { m_Shared = value; m_Instance = null; } }
		// As in Unity, reading material gives this renderer its own copy of the shared one.
		public Material material
		{
			get { if (m_Instance == null && m_Shared != null) m_Shared = m_Instance = new Material(m_Shared); return m_Instance; }
			set { m_Shared = m_Instance = value; }
		}
		/// <summary>
		/// These bounds come from the transform's position and scale, not from a mesh as in Unity.
		/// </summary>
		public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}

	public partial class MeshRenderer : Renderer { }

	public partial class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public float fieldOfView { get; set; } = 60;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5;
		public float depth { get; set; }
		public float aspect => (float)Screen.width / Screen.height;

		// Screen point -> point at distance z in front of the camera (orthographic or perspective).
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfH = orthographic ? orthographicSize : p.z * Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float nx = (p.x / Screen.width - 0.5f) * 2, ny = (p.y / Screen.height - 0.5f) * 2;
			return transform.position + transform.rotation * new Vector3(nx * halfH * aspect, ny * halfH, p.z);
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			if (orthographic)
				return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward);
			Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public partial class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}

	public enum LightType { Spot, Directional, Point, Area }

	public partial class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
		public Color color { get; set; } = Color.white;
		public LightType type { get; set; } = LightType.Directional;
		public float range { get; set; } = 10;
	}

	public partial class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_6x6 = 50 }

	public partial class Texture2D : Texture
	{
		internal byte[] m_Encoded;
		public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { this.format = format; }

		// The image's size is read from its PNG (or JPEG) header; the pixels are kept as the encoded bytes.
		public bool LoadImage(byte[] data)
		{
			// Only the size is read from the header and nothing is decoded, so this gives true for
			// any data with a PNG or JPEG signature, where Unity decodes the image and gives false
			// on data it cannot load.
			if (data == null || data.Length < 24) return false;
			if (data[0] == 0x89 && data[1] == (byte)'P')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			}
			else if (data[0] == 0xFF && data[1] == 0xD8)
			{
				for (int i = 2; i + 8 < data.Length; i++)
					if (data[i] == 0xFF && (data[i + 1] == 0xC0 || data[i + 1] == 0xC2))
					{
						height = data[i + 5] << 8 | data[i + 6];
						width = data[i + 7] << 8 | data[i + 8];
						break;
					}
			}
			else return false;
			m_Encoded = data;
			return true;
		}
		/// <summary>
		/// A texture loaded from a JPEG, or made empty, gives a transparent blank PNG of its size,
		/// where Unity encodes the texture's actual pixels.
		/// </summary>
		public byte[] EncodeToPNG() => m_Encoded != null && m_Encoded[0] == 0x89 ? m_Encoded : BlankPng(width, height);
		/// <summary>
		/// No pixel data is kept, so Apply and SetPixel do nothing and GetPixel always gives
		/// Color.clear, where Unity reads and writes the texture's pixels.
		/// </summary>
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public Color GetPixel(int x, int y) => Color.clear;
		public void SetPixel(int x, int y, Color c) { }

		static byte[] BlankPng(int w, int h)
		{
			var png = new MemoryStream();
			png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			var ihdr = new byte[13];
			Be(ihdr, 0, w); Be(ihdr, 4, h);
			ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr);
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
			{
				var row = new byte[1 + w * 4];
				for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
			}
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static void Be(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
		static void Chunk(Stream s, string type, byte[] data)
		{
			var head = new byte[8];
			Be(head, 0, data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Crc(head, 4).Concat(data))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			var tail = new byte[4];
			Be(tail, 0, (int)~crc);
			s.Write(tail, 0, 4);
		}
		static IEnumerable<byte> Crc(byte[] b, int from) { for (int i = from; i < b.Length; i++) yield return b[i]; }
	}

	public partial class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100;
		public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100);
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
		}
	}

	public partial class TextAsset : Object
	{
		byte[] m_Bytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text); }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
		public string text => Encoding.UTF8.GetString(m_Bytes);
		public byte[] bytes => m_Bytes;
		public override string ToString() => text;
	}

	public partial class AudioClip : Object
	{
		public float length { get; internal set; }
		public int frequency { get; internal set; } = 44100;
		public int channels { get; internal set; } = 1;

		// Length from a RIFF/WAVE header: data bytes / byte rate.
		internal static AudioClip FromWav(string name, byte[] data)
		{
			var clip = new AudioClip { name = name };
			if (data.Length >= 44 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF")
			{
				clip.channels = BitConverter.ToInt16(data, 22);
				clip.frequency = BitConverter.ToInt32(data, 24);
				int byteRate = BitConverter.ToInt32(data, 28);
				if (byteRate > 0) clip.length = (float)BitConverter.ToInt32(data, 40) / byteRate;
			}
			return clip;
		}
	}
}
