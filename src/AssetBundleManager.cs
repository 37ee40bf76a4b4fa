using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Assets from bundles. The asset at path "dir/name" (any case) is the asset "name" of the bundle
/// file "dir/name.unz", found through AssetFileManager.FindFile (download folder first, then app
/// data) and unpacked when it carries the PIPLZ marker. A loaded bundle stays loaded, keyed by
/// its asset path, until UnloadAssetBundle.
/// </summary>
public static class AssetBundleManager
{
    static Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// Run by GameMain before Lua starts: unloads what an earlier start left loaded.
    /// </summary>
    public static IEnumerator Init()
    {
        foreach (AssetBundle ab in bundles.Values)
        {
            ab.Unload(false);
        }
        bundles.Clear();
        yield break;
    }

    /// <summary>
    /// The asset, or null when there is no such bundle or asset.
    /// </summary>
    public static UnityEngine.Object LoadResourceSync(string path)
    {
        path = path.ToLower();
        AssetBundle ab;
        if (!bundles.TryGetValue(path, out ab))
        {
            string file = AssetFileManager.FindFile(path + ".unz");
            if (file == null)
            {
                return null;
            }
            byte[] data = File.ReadAllBytes(file);
            if (AssetFileManager.IsPIPLZ(data))
            {
                data = LZMA.Decompress(data);
            }
            ab = AssetBundle.LoadFromMemory(data);
            if (ab == null)
            {
                return null;
            }
            bundles[path] = ab;
        }
        return ab.LoadAsset<UnityEngine.Object>(Path.GetFileName(path));
    }

    /// <summary>
    /// Loads on a later frame and calls onLoaded once, with null when the load failed.
    /// </summary>
    public static void DoLoadResourceAsync(string path, Action<UnityEngine.Object> onLoaded)
    {
        GameMain.instance.StartCoroutine(loadAsync(path, onLoaded));
    }

    static IEnumerator loadAsync(string path, Action<UnityEngine.Object> onLoaded)
    {
        yield return null;
        UnityEngine.Object obj = null;
        try
        {
            obj = LoadResourceSync(path);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        onLoaded(obj);
    }

    public static void UnloadAssetBundle(string assetPath, bool unloadAllLoadedObjects)
    {
        assetPath = assetPath.ToLower();
        AssetBundle ab;
        if (bundles.TryGetValue(assetPath, out ab))
        {
            ab.Unload(unloadAllLoadedObjects);
            bundles.Remove(assetPath);
        }
    }
}
