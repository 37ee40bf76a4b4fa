// Stand-in for UnityEngine.Resources: assets are files under Application.dataPath + "/Resources". A view is a
// ".prefab" text file, one line per child path with its component type names ("Panel/m_Ok_Btn: GUIButton, Image";
// a line ": UI_GameStart" gives the root's own components); ".png"/".jpg" give a Texture2D (or a Sprite), ".wav"
// an AudioClip, ".txt"/".bytes"/".json"/".lua" a TextAsset; any other file an object of the asked type. Plain stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static partial class Resources
	{
		static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
		static Resources() { EngineLoop.ResetHooks += () => s_Cache.Clear(); }

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type)
		{
			string root = Path.Combine(Application.dataPath, "Resources");
			string dir = Path.GetDirectoryName(Path.Combine(root, path));
			if (!Directory.Exists(dir)) return null;
			string name = Path.GetFileName(path);
			foreach (string file in Directory.GetFiles(dir, name + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f))
			{
				string key = file + "|" + type.FullName;
				if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
				Object asset = FromBytes(name, Path.GetExtension(file), File.ReadAllBytes(file), type);
				if (asset != null && type.IsInstanceOfType(asset)) return s_Cache[key] = asset;
			}
			return null;
		}
		public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
		public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
		public static Object[] LoadAll(string path, Type type)
		{
			string dir = Path.Combine(Application.dataPath, "Resources", path);
			if (!Directory.Exists(dir)) return new Object[0];
			return Directory.GetFiles(dir).Select(Path.GetFileNameWithoutExtension).Distinct()
				.Select(n => Load(path.Length > 0 ? path + "/" + n : n, type)).Where(o => o != null).ToArray();
		}
		public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			// The request is done as soon as it is returned, where Unity's request completes on a
			// later frame.
			var r = new ResourceRequest { asset = Load(path, type) };
			r.Complete();
			return r;
		}

		/// <summary>Turns an asset file's bytes into the object its extension names (shared with the AssetBundle stand-in).</summary>
		public static Object FromBytes(string name, string extension, byte[] data, Type type, AssetBundle bundle = null)
		{
			Object asset;
			switch (extension.ToLowerInvariant())
			{
				case ".prefab": asset = ParseView(name, System.Text.Encoding.UTF8.GetString(data), bundle); break;
				case ".png":
				case ".jpg":
					var tex = new Texture2D(0, 0) { name = name };
					tex.LoadImage(data);
					asset = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
					break;
				case ".wav": asset = AudioClip.FromWav(name, data); break;
				case ".txt":
				case ".bytes":
				case ".json":
				case ".lua":
				case ".xml":
				case ".csv": asset = new TextAsset(data); break;
				default:
					if (type == typeof(Object) || type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)) return null;
					asset = (Object)Activator.CreateInstance(type, true);
					break;
			}
			asset.name = name;
			if (asset is GameObject view && typeof(Component).IsAssignableFrom(type)) return view.GetComponent(type);
			return asset;
		}

		static GameObject ParseView(string name, string text, AssetBundle bundle)
		{
			bool loading = EngineLoop.LoadingAsset;
			EngineLoop.LoadingAsset = true;
			try
			{
				var root = new GameObject(name);
				var values = new List<Action>();
				foreach (string raw in text.Split('\n'))
				{
					string line = raw.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					int colon = line.IndexOf(':');
					string path = (colon >= 0 ? line.Substring(0, colon) : line).Trim();
					Transform t = root.transform;
					foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
					{
						Transform next = t.Find(part);
						if (next == null)
						{
							next = new GameObject(part).transform;
							next.SetParent(t, false);
						}
						t = next;
					}
					if (colon < 0) continue;
					foreach (string typeName in line.Substring(colon + 1).Split(','))
						if (typeName.Trim().Length > 0) AddViewComponent(t.gameObject, typeName.Trim(), values, bundle);
				}
				foreach (Action setValue in values) setValue();
				BindViewReferences(root);
				return root;
			}
			finally { EngineLoop.LoadingAsset = loading; }
		}

		static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

		// A component type by full name, or by simple name: the game's own (global) first, then UnityEngine.UI, then UnityEngine.
		internal static Type FindType(string name)
		{
			if (s_Types.TryGetValue(name, out Type found)) return found;
			var candidates = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
				.Where(t => typeof(Component).IsAssignableFrom(t) && (t.FullName == name || t.Name == name)).ToList();
			found = candidates.FirstOrDefault(t => t.FullName == name) ?? candidates.FirstOrDefault(t => t.Namespace == null)
				?? candidates.FirstOrDefault(t => t.Namespace == "UnityEngine.UI") ?? candidates.FirstOrDefault(t => t.Namespace == "UnityEngine")
				?? candidates.FirstOrDefault();
			if (found == null) throw new ArgumentException("No component type named " + name);
			return s_Types[name] = found;
		}
	}

	public partial class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}
}
