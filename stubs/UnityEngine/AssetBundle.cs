// Stand-in for UnityEngine.AssetBundle, in the stand-in's own format: a zip whose entries are the assets by
// name (folders allowed), the extension giving the type as for Resources (".prefab" a view, ".png" a Texture2D,
// ".wav" an AudioClip, ".txt"/".bytes"/".json" a TextAsset; any other entry an object of the type asked for).
// A ".spriteatlas" entry is a SpriteAtlas: one line per sprite, each the name of a ".png" entry of the bundle.
// A ".mat" entry is a Material; its text is the name of its shader.
// The zip's comment is the bundle's name (LoadFromFile: the file's name). Names are matched ignoring case,
// as the full entry path or the file name, with or without extension. Plain Unity stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine.U2D;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null) return null;
			try
			{
				using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
				{
					var bundle = new AssetBundle { name = zip.Comment ?? "" };
					foreach (ZipArchiveEntry entry in zip.Entries)
					{
						if (entry.FullName.EndsWith("/")) continue;
						using (Stream s = entry.Open())
						using (var ms = new MemoryStream())
						{
							s.CopyTo(ms);
							bundle.m_Entries[entry.FullName] = ms.ToArray();
						}
					}
					return bundle;
				}
			}
			catch (InvalidDataException)
			{
				Debug.LogError("AssetBundle.LoadFromMemory: the data is not an asset bundle");
				return null;
			}
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path)) return null;
			AssetBundle bundle = LoadFromMemory(File.ReadAllBytes(path));
			if (bundle != null && bundle.name.Length == 0) bundle.name = Path.GetFileName(path);
			return bundle;
		}

		string FindEntry(string name)
		{
			if (m_Entries.ContainsKey(name)) return name;
			foreach (string key in m_Entries.Keys)
			{
				string noExt = key.Substring(0, key.Length - Path.GetExtension(key).Length);
				if (string.Equals(noExt, name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(Path.GetFileName(key), name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(Path.GetFileName(noExt), name, StringComparison.OrdinalIgnoreCase))
					return key;
			}
			return null;
		}

		public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
		public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
		public Object LoadAsset(string name, Type type)
		{
			string key = name == null ? null : FindEntry(name);
			if (key == null) return null;
			string cacheKey = key + "|" + type.FullName;
			if (m_Loaded.TryGetValue(cacheKey, out Object cached) && cached) return cached;
			string assetName = Path.GetFileNameWithoutExtension(key);
			Object asset;
			if (Path.GetExtension(key).ToLowerInvariant() == ".spriteatlas")
			{
				var atlas = new SpriteAtlas { name = assetName };
				foreach (string line in System.Text.Encoding.UTF8.GetString(m_Entries[key]).Split('\n'))
				{
					var sprite = line.Trim().Length > 0 ? LoadAsset(line.Trim(), typeof(Sprite)) as Sprite : null;
					if (sprite != null) atlas.m_Sprites.Add(sprite);
				}
				asset = atlas;
			}
			else if (Path.GetExtension(key).ToLowerInvariant() == ".mat")
				asset = new Material(Shader.Find(System.Text.Encoding.UTF8.GetString(m_Entries[key]).Trim())) { name = assetName };
			else asset = Resources.FromBytes(assetName, Path.GetExtension(key), m_Entries[key], type, this);
			if (asset == null || !type.IsInstanceOfType(asset)) return null;
			return m_Loaded[cacheKey] = asset;
		}

		public Object[] LoadAllAssets() => m_Entries.Keys.ToList().Select(k => LoadAsset(k, typeof(Object))).Where(o => o != null).ToArray();

		/// <summary>Frees the bundle; with unloadAllLoadedObjects the assets loaded from it are destroyed too.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object asset in m_Loaded.Values) DestroyImmediate(asset, true);
			m_Loaded.Clear();
			m_Entries.Clear();
			DestroyImmediate(this, true);
		}
	}
}
