/*
 * Loads and caches game assets and raw files for a client that talks to Lua. Assets come from
 * AssetBundleManager by lowercased path and can be kept in one shared static cache, with sprite
 * atlases also wrapped for sprite lookup. Raw files are searched first in the cache folder and
 * then in the app package, with names normalized to a leading slash. Optional resource files and
 * shop images are downloaded in coroutines hosted by GameMain.instance, try a second URL once on
 * failure, and report back through Lua events or Lua callbacks. All state is static and lasts
 * until ClearCache or the removal methods drop it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using LuaInterface;
using System.IO;

public class ResourceManager
{
    /// <summary>
    /// Loads the CustomShaderList object once and keeps its ShaderList; calls then scan that list
    /// and return the first shader whose name matches exactly, or null when the list object cannot
    /// be loaded or nothing matches.
    /// </summary>
    public static Shader FindCustomShader(string name)
    {
        // ClearCache resets this field, so the next call loads the list object again.
        if (customShaders == null)
        {
            customShadersOwner = AssetBundleManager.LoadResourceSync("CustomShaderList") as GameObject;

            if (!customShadersOwner)
            {
                return null;
            }

            customShaders = customShadersOwner.GetComponent<ShaderList>();
        }

        foreach (Shader shader in customShaders.shaders)
        {
            if (shader.name == name)
            {
                return shader;
            }
        }

        return null;
    }

    /// <summary>
    /// Maps lowercased asset paths to loaded objects; Load, LoadAsync and LoadGO all read it first,
    /// so a cached entry is returned even when the caller asks not to cache.
    /// </summary>
    private static Hashtable prefabCache = new Hashtable();
    /// <summary>
    /// Paths that LoadAsync cached with willRemove set; RemovePrefabCache2 acts only on those still
    /// present in prefabCache.
    /// </summary>
    private static HashSet<string> prefabCache2 = new HashSet<string>();
    private static ShaderList customShaders = null;
    private static GameObject customShadersOwner = null;
    /// <summary>
    /// Sprite atlas wrappers keyed by the same lowercased path, added whenever a cached load yields
    /// a SpriteAtlas.
    /// </summary>
    private static Dictionary<string, AtlasTJ> atlasDic = new Dictionary<string, AtlasTJ>();
    /// <summary>
    /// Optional file name minus its four-character extension, mapped to the md5 recorded after
    /// download; checkOptionalFile reads it before the .md5 file on disk.
    /// </summary>
    private static Dictionary<string, string> optCache = new Dictionary<string, string>();
    /// <summary>
    /// Textures built by RequestImage, kept so DestroyAllRequestImage can free them together.
    /// </summary>
    private static List<Texture2D> requestImages = new List<Texture2D>();

    /// <summary>
    /// Destroys each atlas wrapper before dropping the caches; prefabCache2 and requestImages are
    /// left as they are.
    /// </summary>
    public static void ClearCache()
    {
        foreach (var item in atlasDic.Values)
        {
            item.destory();
        }
        atlasDic.Clear();
        prefabCache.Clear();
        optCache.Clear();
        customShaders = null;
        customShadersOwner = null;
    }

    /// <summary>
    /// Returns null when the name is null, empty or not found. The name is normalized first, e.g.
    /// "cfg\a.txt" becomes "/cfg/a.txt", which on Android is read from inside the APK as
    /// "assets/cfg/a.txt" and elsewhere from GameConfig.dataPath plus the name.
    /// </summary>
    public static byte[] ReadFileFromApp(string filename)
    {
        if (string.IsNullOrEmpty(filename))
        {
            return null;
        }

        filename = DealFileName(filename);

        byte[] data = null;
        if (Application.platform == RuntimePlatform.Android)
        {
            // Here url only feeds the log; LZMA.LoadFileFromAPK gets the data path and entry name
            // separately.
            string url = (GameConfig.dataPath + "assets" + filename);
            SLog.info("WithZLib:" + url);
            data = LZMA.LoadFileFromAPK(GameConfig.dataPath, "assets"+ filename);
            SLog.info("data.Length = "+ (data == null ? 0 : data.Length));
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string url = (GameConfig.dataPath + filename);
            SLog.info("ReadFileFromApp2:.." + url);
            if (File.Exists(url))
            {
                data = File.ReadAllBytes(url);
            }
        }
        else
        {
            string url = (GameConfig.dataPath + filename);
            SLog.info("ReadFileFromApp3..." + url);
            if (File.Exists(url))
            {
                data = File.ReadAllBytes(url);
            }
        }

        if (data == null)
        {
            // Last resort: the normalized name itself is tried as a path, which, starting with a
            // slash, is rooted rather than relative to the working directory.
            if (File.Exists(filename))
            {
                data = File.ReadAllBytes(filename);
            }
        }

        return data;
    }

    /// <summary>
    /// filename must not be null, since DealFileName runs on it; returns null when the cached file
    /// is absent.
    /// </summary>
    public static byte[] ReadFileFromCachePath(string filename)
    {
        filename = DealFileName(filename);
        filename = GameConfig.cachePath + filename;
        byte[] data = null;
        if (File.Exists(filename))
        {
            data = File.ReadAllBytes(filename);
        }
        return data;
    }

    /// <summary>
    /// Creates missing folders first, then overwrites any existing file with data.
    /// </summary>
    public static void SaveFileToCachePath(string filename, byte[] data)
    {
        filename = DealFileName(filename);
        string fullName = GameConfig.cachePath + filename;
        string dir = Path.GetDirectoryName(fullName);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.WriteAllBytes(fullName, data);
    }

    public static void RemoveFileFromCachePath(string filename)
    {
        filename = DealFileName(filename);
        // File.Delete is silent when the file is absent but throws if its folder does not exist.
        File.Delete(GameConfig.cachePath + filename);
    }

    /// <summary>
    /// Turns backslashes into slashes and ensures one leading slash, e.g. "ui\main" gives
    /// "/ui/main" and "/ui/main" stays unchanged; the cache and data path joins rely on that slash,
    /// and a null name throws.
    /// </summary>
    public static string DealFileName(string filename)
    {
        filename = filename.Replace("\\", "/");
        if (!filename.StartsWith("/"))
        {
            filename = "/" + filename;
        }

        return filename;
    }

    public static UnityEngine.Object Load(string path, bool cachePrefab = true)
    {
        return Load(path, null, cachePrefab);
    }

    public static int GetPrefabCacheSize()
    {
        return prefabCache.Count;
    }

    /// <summary>
    /// Keys are lowercased paths, so key must already be lowercase to match; the atlas wrapper and
    /// bundle stay loaded. Returns how many entries remain.
    /// </summary>
    public static int RemovePrefabCache(string key)
    {
        if (prefabCache.ContainsKey(key))
        {
            prefabCache.Remove(key);
        }
        return prefabCache.Count;
    }

    /// <summary>
    /// Returns how many flagged paths were removed from the cache and had their bundles unloaded.
    /// </summary>
    public static int RemovePrefabCache2(bool unloadAllLoadedObjects)
    {
        int ret = 0;
        foreach (var item in prefabCache2)
        {
            if (prefabCache.ContainsKey(item))
            {
                prefabCache.Remove(item);
                AssetBundleManager.UnloadAssetBundle(item, unloadAllLoadedObjects);
                ret++;
            }
        }
        return ret;
    }

    public static void LoadAsync(string path, LuaFunction callback, bool cachePrefab) { LoadAsync(path, callback, cachePrefab, false); }
    /// <summary>
    /// On a cache hit the Lua callback runs before this returns; otherwise it runs when the bundle
    /// load finishes, receiving null on failure, and only a non-null result is cached, and only
    /// when cachePrefab is set.
    /// </summary>
    public static void LoadAsync(string path, LuaFunction callback, bool cachePrefab, bool willRemove)
    {
        path = path.ToLower();
        if (prefabCache.ContainsKey(path))
        {
            callback.Call((UnityEngine.Object)prefabCache[path]);
            return;
        }
        Action<UnityEngine.Object> callback_2 = (obj) =>
        {
            if (cachePrefab && obj)
            {
                prefabCache[path] = obj;
                // willRemove marks the path for a later RemovePrefabCache2 sweep.
                if (willRemove) { prefabCache2.Add(path); }
                if (obj as UnityEngine.U2D.SpriteAtlas != null)
                {
                    // An atlas is wrapped only once per path, so a reloaded atlas keeps the first
                    // wrapper.
                    if (!atlasDic.ContainsKey(path))
                        atlasDic.Add(path, new AtlasTJ((UnityEngine.U2D.SpriteAtlas)obj));
                }
            }
            callback.Call(obj);
        };

        AssetBundleManager.DoLoadResourceAsync(path, callback_2);
    }

    /// <summary>
    /// Synchronous counterpart of LoadAsync with the same lowercasing, cache and atlas wrapping; a
    /// null result is returned but never cached.
    /// </summary>
    public static UnityEngine.Object Load(string path, Type type, bool cachePrefab = true)
    {
        path = path.ToLower();
        if (prefabCache.ContainsKey(path))
        {
            return (UnityEngine.Object)prefabCache[path];
        }

        UnityEngine.Object obj = AssetBundleManager.LoadResourceSync(path);
        if (cachePrefab && obj)
        {
            prefabCache[path] = obj;
            if (obj as UnityEngine.U2D.SpriteAtlas != null)
            {
                if (!atlasDic.ContainsKey(path))
                    atlasDic.Add(path, new AtlasTJ((UnityEngine.U2D.SpriteAtlas)obj));
            }
        }

        return obj;
    }

    /// <summary>
    /// Returns a sprite, trying the atlasDic wrapper first, then the atlas asset, then PatchAtlas.
    /// </summary>
    public static UnityEngine.Sprite getSprite(string atlasName, string spriteName)
    {
        // Atlas names are lowercased to match cache keys; e.g. on a first call "Gongyong" becomes
        // "gongyong", Load caches and wraps the atlas, and the check below then finds the wrapper.
        atlasName = atlasName.ToLower();      
        if (atlasDic.ContainsKey(atlasName))
        {
            return atlasDic[atlasName].getSprite(spriteName) ?? PatchAtlas.GetSprite(spriteName);
        }
        
        UnityEngine.U2D.SpriteAtlas atlas = Load(atlasName) as UnityEngine.U2D.SpriteAtlas;
        if (atlas)
        {
            if (atlasDic.ContainsKey(atlasName))
            {
                UnityEngine.Sprite sprite = atlasDic[atlasName].getSprite(spriteName);
                if (!sprite)
                {
                    sprite = PatchAtlas.GetSprite(spriteName);
                }
                return sprite;
            }

            // Reached when the atlas loaded but no wrapper exists under this name; the atlas is
            // asked directly, then PatchAtlas.
            var sp = atlas.GetSprite(spriteName);
            if (!sp)
            {
                sp = PatchAtlas.GetSprite(spriteName);
            }
            return sp;
        }
        return null;
    }

    /// <summary>
    /// For every AtlasName component under go, inactive ones included, swaps the Image or
    /// SpriteRenderer sprite for the same-named sprite from the named atlas; a failed lookup keeps
    /// the current sprite.
    /// </summary>
    public static void initTexture(GameObject go)
    {
        var Relations = go.GetComponentsInChildren<AtlasName>(true);
        if (Relations != null)
        {
            for (int i = 0; i < Relations.Length; i++)
            {
                if (!string.IsNullOrEmpty(Relations[i].atlasName))
                {
                    UnityEngine.UI.Image image = Relations[i].GetComponent<UnityEngine.UI.Image>();
                    if (image != null)
                    {
                        if (image.sprite != null)
                        {
                            // Strips the "(Clone)" suffix, e.g. "icon_gold(Clone)" is looked up as
                            // "icon_gold".
                            var spriteName = image.sprite.name.Replace("(Clone)", "");
                            var sprite = getSprite(Relations[i].atlasName, spriteName);
                            if (sprite)
                            {
                                image.sprite = sprite;
                            }
                        }
                    }
                    else
                    {
                        // A SpriteRenderer is used only when the object has no Image.
                        SpriteRenderer renderer = Relations[i].GetComponent<SpriteRenderer>();
                        if (renderer)
                        {
                            if (renderer.sprite)
                            {
                                var spriteName = renderer.sprite.name.Replace("(Clone)", "");
                                var sprite = getSprite(Relations[i].atlasName, spriteName);
                                if (sprite)
                                {
                                    renderer.sprite = sprite;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public static GameObject LoadGO(string path)
    {
        // The shorter overloads pass false for cachePrefab, so they load afresh unless the path is
        // already cached.
        return LoadGO(path, false);
    }

    public static GameObject LoadGO(string path, bool autoUnloadBundle)
    {
        return LoadGO(path, autoUnloadBundle, false);
    }

    /// <summary>
    /// An entry already cached under this path is cast to GameObject, so it must have been cached
    /// as one or the cast throws; a missing prefab is logged and null returned.
    /// </summary>
    public static GameObject LoadGO(string path, bool autoUnloadBundle, bool cachePrefab)
    {
        path = path.ToLower();
        if (prefabCache.ContainsKey(path))
        {
            return (GameObject)prefabCache[path];
        }

        GameObject obj = AssetBundleManager.LoadResourceSync(path) as GameObject;
        if (cachePrefab && obj)
        {
            prefabCache[path] = obj;
        }

        if (obj == null)
        {
            Debug.LogError("Not found prefab=" + path);
        }

        return obj;
    }

    /// <summary>
    /// Lua sources are looked up under "/Lua" in LocalMode and "/LuaScripts" otherwise, e.g.
    /// "main.lua" becomes "/LuaScripts/main.lua", read from the cache folder or package through
    /// FindResource. A missing file throws, and compressed content is unpacked before returning.
    /// </summary>
    public static byte[] LoadLuaFileContent(string fileName)
    {
        string full_path = AssetFileManager.FindFile(fileName);
        string shortFilePath = DealFileName(fileName);

        byte[] fileData = null;
        if (GameConfig.LocalMode == true)
        {
            fileData = FindResource("/Lua" + shortFilePath);
        }
        else
        {
            fileData = FindResource("/LuaScripts" + shortFilePath);
        }

        if (fileData == null)
        {
            throw new Exception("Not find lua :" + fileName);
        }

        if (AssetFileManager.IsPIPLZ(fileData))
        {
            fileData = LZMA.Decompress(fileData);
        }
        return fileData;
    }

    /// <summary>
    /// The cache folder is checked before the package, so a downloaded copy shadows the shipped
    /// one.
    /// </summary>
    public static byte[] FindResource(string fileName)
    {
        fileName = DealFileName(fileName);
        byte[] data = null;

        data = ReadFileFromCachePath(fileName);
        if (data == null)
        {
            data = ReadFileFromApp(fileName);

        }
        return data;
    }

    /// <summary>
    /// Not cached; returns null when the asset is missing or not a Material.
    /// </summary>
    public static Material loadMaterial(string name)
    {
        return AssetBundleManager.LoadResourceSync(name) as Material;
    }

    #region Prefab
    public static GameObject getPrefab(string prefabname)
    {
        if (prefabname != string.Empty)
        {
            // Only an empty name yields null; Load caches the asset under "prefab/" plus the
            // lowercased name before it is instantiated.
            return GameObject.Instantiate(Load("Prefab/" + prefabname)) as GameObject;
        }
        return null;
    }

    public static GameObject getPrefab(string prefabname, GameObject itParent)
    {
        if (prefabname != string.Empty)
        {
            // Unlike the one-argument overload, the name is used without a "Prefab/" prefix.
            GameObject goModel = GameObject.Instantiate(Load(prefabname)) as GameObject;
            if (itParent != null)
            {
                goModel.transform.SetParent(itParent.transform);
            }
            // After parenting, scale and position are reset relative to the parent, or to the
            // world when there is none.
            goModel.transform.localScale = Vector3.one;
            goModel.transform.localPosition = Vector3.zero;
            return goModel;
        }
        return null;
    }
    #endregion

    #region Sprite  

    public static Sprite getResSprite(string SpriteName)
    {
        if (SpriteName != string.Empty)
        {
            // Every such sprite comes from the "gongyong" atlas, through getSprite's fallbacks.
            return getSprite("gongyong", SpriteName);
        }
        return null;
    }
    #endregion

    public static void doRequestRes(string resName, string fileName, int retryCount)
    {
        // GameMain.instance hosts the coroutine, so it must exist and stay active while the
        // download runs.
        GameMain.instance.StartCoroutine(requestRes(resName, fileName, retryCount));
    }

    public static IEnumerator requestRes(string resName, string fileName, int retryCount)
    {
        // downloadModel, the platform segment of the URL, defaults to GameConfig.Platform on first
        // use.
        if (AssetBundleUpdator.downloadModel == null)
        {
            AssetBundleUpdator.downloadModel = GameConfig.Platform;
        }

        // The URL is base + model + fileName, so fileName is expected to begin with a slash; e.g.
        // base "B", model "M" and "/pack.unz" give "BM/pack.unz".
        string resUrl = AssetBundleUpdator.optUrl_1 + AssetBundleUpdator.downloadModel + fileName;
        if (GameConfig.DebugMode)
        {
            Debug.Log("opt resUrl=" + resUrl + ",optUrl_1=" + AssetBundleUpdator.optUrl_1 + ",optUrl_2=" + AssetBundleUpdator.optUrl_2);
        }
        // The retry uses optUrl_2 when it is set and otherwise repeats the first URL.
        if (retryCount > 0)
        {
            if (!string.IsNullOrEmpty(AssetBundleUpdator.optUrl_2))
            {
                resUrl = AssetBundleUpdator.optUrl_2 + AssetBundleUpdator.downloadModel + fileName;
            }
        }
        if (GameConfig.DebugMode)
        {
            Debug.Log("opt resName=" + resName + ",resUrl=" + resUrl);
        }

        using (UnityWebRequest req = UnityWebRequest.Get(resUrl))
        {
            yield return req.SendWebRequest();

            if (req.isDone && req.downloadHandler.isDone && string.IsNullOrEmpty(req.error))
            {
                byte[] bs = req.downloadHandler.data;

                // temp_file_path keeps the slash-prefixed name and later gets the ".md5" suffix.
                string temp_file_path = AssetFileManager.downloadPath + fileName;
                string dir = Path.GetDirectoryName(temp_file_path);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // Table keys have no leading slash, e.g. "/pack.unz" is checked as "pack.unz".
                if (fileName.StartsWith("/"))
                {
                    fileName = fileName.Substring(1);
                }
                // A file missing from optionalsTable is reported to Lua with event -111 and not
                // saved.
                if (!AssetFileManager.optionalsTable.ContainsKey(fileName))
                {
                    LuaScriptMgr.SendEventToLua(new object[] { -111, "is not a optional file", resName});
                    yield break;
                }
                // Compressed payloads are unpacked via AsyncUtil, which hands the result back in
                // loadResult[0].
                if (AssetFileManager.IsPIPLZ(bs))
                {
                    object[] loadResult = new object[1];
                    yield return AsyncUtil.LZMADecompressAsync(bs, loadResult);
                    bs = (byte[])loadResult[0];
                }

                string savePath = AssetFileManager.downloadPath + fileName;
                bool saveOk = false;
                try
                {
                    Directory.CreateDirectory(savePath.Substring(0, savePath.LastIndexOf('/')));
                    File.WriteAllBytes(savePath, bs);
                    saveOk = true;
                }
                catch (Exception e)
                {
                    Debug.LogError(e.Message);
                }

                // A failed write is retried once by downloading again, with the slash restored to
                // keep the URL form; a second failure sends -111.
                if (!saveOk)
                {
                    if (retryCount == 0)
                    {
                        // The retry downloads again and sends the event itself.
                        yield return requestRes(resName, "/" + fileName, 1);
                        yield break;
                    }
                    else
                    {
                        LuaScriptMgr.SendEventToLua(new object[] { -111, "optional file save failed2", resName });
                        yield break;
                    }
                }

                // Waits a frame before confirming the file is on disk, with the same single retry
                // if it is not.
                yield return 0;

                if (!File.Exists(savePath))
                {
                    if (retryCount == 0)
                    {
                        yield return requestRes(resName, "/" + fileName, 1);
                        yield break;
                    }
                    else
                    {
                        LuaScriptMgr.SendEventToLua(new object[] { -111, "optional file save failed", resName });
                        yield break;
                    }
                }

                // The recorded md5 is the expected one from optionalsTable, not one computed from
                // the downloaded bytes.
                string md5 = (AssetFileManager.optionalsTable[fileName] as string);

                File.WriteAllText(temp_file_path + ".md5", md5);

                // Drops the four-character extension, e.g. "pack.unz" becomes the key "pack", the
                // form checkOptionalFile looks up.
                string key_name = fileName.Substring(0, fileName.Length - 4);
                if (optCache.ContainsKey(key_name))
                {
                    optCache[key_name] = md5;
                }
                else
                {
                    optCache.Add(key_name, md5);
                }

                // Event -110 tells Lua the file is ready.
                LuaScriptMgr.SendEventToLua(new object[] { -110, resName });
            }
            else
            {
                // A failed download is retried once with the same fileName; the second failure
                // sends -111 to Lua.
                if (retryCount == 0)
                {
                    yield return requestRes(resName, fileName, 1);
                }
                else
                {
                    LuaScriptMgr.SendEventToLua(new object[] { -111, "optional file download failed", resName});
                }
            }
        }
    }

    /// <summary>
    /// key文件名
    /// </summary>
    public static int checkOptionalFile(string fileName)
    {
        // Returns 2 when fileName plus ".unz" is not an optional file, 1 when LocalMode is on or
        // the recorded md5 matches the table, and 0 when no md5 is recorded or it differs. E.g.
        // "Pack" checks "pack.unz" and reads the md5 from optCache["pack"], else from
        // "pack.unz.md5" in the download folder.
        fileName = fileName.ToLower();
        string unzFileName = fileName + ".unz";
        if (!AssetFileManager.optionalsTable.ContainsKey(unzFileName))
        {
            return 2;
        }

        if (GameConfig.LocalMode)
        {
            return 1;
        }

        string curmd5 = null;
        if (optCache.ContainsKey(fileName))
        {
            curmd5 = optCache[fileName];
        }
        else
        {
            string temp_file_path = AssetFileManager.downloadPath + fileName + ".unz.md5";
            if (File.Exists(temp_file_path))
            {
                curmd5 = File.ReadAllText(temp_file_path);
            }
            else
            {
                return 0;
            }
        }

        string org_md5 = AssetFileManager.optionalsTable[unzFileName] as string;
        if (curmd5 != org_md5)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Sprites handed out by RequestImage lose their textures after this.
    /// </summary>
    public static void DestroyAllRequestImage()
    {
        foreach (var tex in requestImages)
        {
            GameObject.Destroy(tex);
        }
        requestImages.Clear();
    }

    /// <summary>
    /// 下载商店小图
    /// </summary>
    public static void RequestImage(string tag, string fileName, string extName, string savePath, string url_1, string url_2, LuaFunction callback)
    {
        // A local copy at downloadPath + savePath + fileName + "." + extName, e.g. "shop/" + "a" +
        // "." + "png", is reported as "ok" at once; the download coroutine always starts too,
        // carrying those bytes for comparison.
        string temp_file_path = AssetFileManager.downloadPath + savePath + fileName + "." + extName;
        Sprite texture = null;
        byte[] org_bytes = null;
        if (File.Exists(temp_file_path))
        {
            org_bytes = File.ReadAllBytes(temp_file_path);
            Texture2D tex = new Texture2D(1, 1);
            tex.LoadImage(org_bytes);
            texture = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
            requestImages.Add(tex);

            callback.Call("ok"
                , tag
                , texture);
        }

        GameMain.instance.StartCoroutine(
            RequestImage(
            tag
            , org_bytes
            , fileName
            , extName
            , savePath
            , url_1
            , url_2
            , callback
            , 0
            ));
    }

    /// <summary>
    /// 下载商店小图
    /// </summary>
    static IEnumerator RequestImage(string tag, byte[] localContent, string fileName, string extName, string savePath, string url_1, string url_2, LuaFunction callback, int retryCount)
    {
        // The first attempt fetches url_1 and the single retry url_2. Equal md5s for local and
        // downloaded bytes end the coroutine with no further callback.
        string resUrl = retryCount == 0 ? url_1 : url_2;
        using (UnityWebRequest req = UnityWebRequest.Get(resUrl))
        {
            yield return req.SendWebRequest();

            if (req.isDone && req.downloadHandler.isDone && !req.isNetworkError && req.error == null)
            {
                byte[] bs = req.downloadHandler.data;

                string content_md5 = null;
                if (localContent != null)
                {
                    content_md5 = SimpleMD5.md5(localContent);
                }

                // With no local copy content_md5 stays null and never equals the downloaded md5,
                // so the file is always saved.
                string net_content_md5 = SimpleMD5.md5(bs);
                if (content_md5 != net_content_md5)
                {
                    string dir = Path.GetDirectoryName(AssetFileManager.downloadPath + savePath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    if (AssetFileManager.IsPIPLZ(bs))
                    {
                        object[] loadResult = new object[1];
                        yield return AsyncUtil.LZMADecompressAsync(bs, loadResult);
                        bs = (byte[])loadResult[0];
                    }

                    string savePath2 = AssetFileManager.downloadPath + savePath + fileName + "." + extName;
                    bool saveOk = false;
                    try
                    {
                        Directory.CreateDirectory(savePath2.Substring(0, savePath2.LastIndexOf('/')));
                        File.WriteAllBytes(savePath2, bs);
                        saveOk = true;

                        Texture2D tex = new Texture2D(1, 1);
                        tex.LoadImage(bs);
                        Sprite texture = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
                        requestImages.Add(tex);
                        // A successful save reports "updateok" with a new sprite; an exception
                        // thrown before saveOk is set leaves it false.
                        callback.Call("updateok"
                            , tag
                            , texture);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e.Message);
                    }

                    // A failed save is retried once via url_2; a second failure reports "error".
                    if (!saveOk)
                    {
                        if (retryCount == 0)
                        {
                            yield return RequestImage(tag, localContent, fileName, extName, savePath, url_1, url_2, callback, 1);
                        }
                        else
                        {
                            callback.Call("error"
                                , tag);
                            yield break;
                        }
                    }
                    else
                    {
                        // With no earlier local copy, a second texture is built and "ok" follows
                        // "updateok", so such callers get both messages.
                        if (localContent == null)
                        {
                            Texture2D tex = new Texture2D(1, 1);
                            tex.LoadImage(bs);
                            Sprite texture = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
                            requestImages.Add(tex);

                            callback.Call("ok"
                                    , tag
                                    , texture);
                        }

                        yield break;
                    }
                }
            }
            else
            {
                // Network failures follow the same rule: one retry via url_2, then "error".
                if (retryCount == 0)
                {
                    yield return RequestImage(tag, localContent, fileName, extName, savePath, url_1, url_2, callback, 1);
                }
                else
                {
                    callback.Call("error", tag);
                    yield break;
                }
            }
        }
    }
}
