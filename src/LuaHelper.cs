using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Static helpers that Lua reaches through LuaHelperWrap: delegates that call back into Lua, scene
/// and transform shortcuts that avoid passing Vector3 values, loading through ResourceManager,
/// http requests, device values, tweens, text measuring and file helpers. Coroutines run on
/// GameMain.instance, like ResourceManager's.
/// </summary>
public class LuaHelper
{
    /// <summary>
    /// Battle effects played by Effect_PlayInParent: farther than battleEffectRaduis from the role
    /// they are skipped, and no more than battleEffectCount play at once (0 means no limit).
    /// </summary>
    public static int battleEffectRaduis = 0;
    public static int battleEffectCount = 0;

    /// <summary>
    /// The emoji found by the last emojiText call, keyed by their index in the text.
    /// </summary>
    public static Dictionary<int, EmojiText> emojitextDic = new Dictionary<int, EmojiText>();

    public static bool IsWifi
    {
        get { return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork; }
    }

    static NetWorkType curNetworkType = NetWorkType.None;
    static Dictionary<GameObject, Coroutine> battleEffects = new Dictionary<GameObject, Coroutine>();
    static Dictionary<Action<DragItem>, UnityAction<DragItem>> dragReceivers = new Dictionary<Action<DragItem>, UnityAction<DragItem>>();
    static Dictionary<string, Texture2D> atlasTextures = new Dictionary<string, Texture2D>();
    static MapCreateMgr mapDependsLoaded;

    #region 回调
    /// <summary>
    /// Releases what a factory below handed out: the Lua function's reference, and the drag
    /// receiver that ActionDragItem registered.
    /// </summary>
    public static void RemoveLuaFuncion(object func)
    {
        Action<DragItem> action = func as Action<DragItem>;
        UnityAction<DragItem> receiver;
        if (action != null && dragReceivers.TryGetValue(action, out receiver))
        {
            DragItem.removeReceiver(receiver);
            dragReceivers.Remove(action);
        }
        LuaFunction luaFunc = func as LuaFunction;
        if (luaFunc != null)
        {
            luaFunc.Dispose();
        }
    }

    public static TweenCallback DOTweenCallback(LuaFunction func) { return () => func.Call(); }
    public static Action<int> ActionTouchDirType(LuaTable self, LuaFunction func) { return dir => func.Call(self, dir); }
    public static UnityAction<int, bool> UnityActionIntBool(LuaTable self, LuaFunction func) { return (i, b) => func.Call(self, i, b); }
    public static UnityAction<bool> UnityActionBool(LuaTable self, LuaFunction func) { return b => func.Call(self, b); }
    public static UnityAction<float> UnityActionFloat(LuaTable self, LuaFunction func) { return f => func.Call(self, f); }
    public static UnityAction<string> UnityActionString(LuaTable self, LuaFunction func) { return s => func.Call(self, s); }
    public static UnityAction<object> UnityAction2Obj(LuaTable self, LuaFunction func) { return o => func.Call(self, o); }
    public static UnityAction<Dictionary<string, object>> UnityActionDictionary(LuaTable self, LuaFunction func) { return d => func.Call(self, d); }
    public static UnityAction<string, int> UnityActionStringInt(LuaTable self, LuaFunction func) { return (s, i) => func.Call(self, s, i); }
    public static UnityAction UnityAction(LuaTable self, LuaFunction func) { return () => func.Call(self); }
    public static UnityAction<int> UnityActionInt(LuaTable self, LuaFunction func) { return i => func.Call(self, i); }

    /// <summary>
    /// Also registers the callback with DragItem, whose receivers take a UnityAction; every
    /// finished drag then reaches Lua until RemoveLuaFuncion is given the returned action.
    /// </summary>
    public static Action<DragItem> ActionDragItem(LuaTable self, LuaFunction func)
    {
        Action<DragItem> action = item => func.Call(self, item);
        UnityAction<DragItem> receiver = item => action(item);
        dragReceivers[action] = receiver;
        DragItem.addReceiver(receiver);
        return action;
    }

    public static Action Action(LuaFunction func) { return () => func.Call(); }
    public static Action Action(LuaTable self, LuaFunction func) { return () => func.Call(self); }
    public static Action PolyNavAgentAction(LuaFunction func) { return () => func.Call(); }
    public static Action<GameObject, Vector2> ActionGameObjectVector2(LuaTable self, LuaFunction func) { return (go, v) => func.Call(self, go, v); }
    public static Action<Transform, int> ActionTransformInt(LuaTable self, LuaFunction func) { return (t, i) => func.Call(self, t, i); }
    public static Action<GameObject> ActionGameObject(LuaTable self, LuaFunction func) { return go => func.Call(self, go); }
    public static Action<object> ActionObject(LuaTable self, LuaFunction func) { return o => func.Call(self, o); }
    public static Action<int, string, string, string, string> ActionMsg(LuaTable self, LuaFunction func) { return (code, a, b, c, d) => func.Call(self, code, a, b, c, d); }
    public static Action<bool> ActionBool(LuaTable self, LuaFunction func) { return b => func.Call(self, b); }
    public static CommonEventHandler CommonEventHandler(LuaFunction func) { return args => func.Call(args); }

    /// <summary>
    /// Calls func on the next frame, on owner when it is a MonoBehaviour (so it dies with it),
    /// otherwise on GameMain.
    /// </summary>
    public static void StartCoroutine(object owner, LuaFunction func)
    {
        StartCoroutine2(owner, 0, func);
    }

    public static void StartCoroutine2(object owner, float delay, LuaFunction func)
    {
        MonoBehaviour host = owner as MonoBehaviour;
        if (host == null)
        {
            host = GameMain.instance;
        }
        host.StartCoroutine(delayCall(delay, func));
    }

    static IEnumerator delayCall(float delay, LuaFunction func)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        else
        {
            yield return null;
        }
        func.Call();
    }
    #endregion

    #region 场景对象
    public static int NameToLayer(string layerName)
    {
        return LayerMask.NameToLayer(layerName);
    }

    public static void SetOnMovieOver(GameObject go, LuaFunction func)
    {
        go.GetComponent<VideoPlayer>().loopPointReached += source => func.Call(go);
    }

    /// <summary>
    /// After each click the button stays disabled for interval seconds, against repeated taps.
    /// </summary>
    public static void SetOnClick(GameObject go, double interval)
    {
        Button btn = go.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            btn.interactable = false;
            btn.StartCoroutine(enableAfter(btn, (float)interval));
        });
    }

    static IEnumerator enableAfter(Selectable btn, float interval)
    {
        yield return new WaitForSeconds(interval);
        btn.interactable = true;
    }

    public static void ClearAllChildren(GameObject go)
    {
        foreach (Transform child in go.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }

    public static void ClearAllChildrenImmediate(GameObject go)
    {
        for (int i = go.transform.childCount - 1; i >= 0; i--)
        {
            GameObject.DestroyImmediate(go.transform.GetChild(i).gameObject);
        }
    }

    static AnimationClip findClip(Animator animator, string clipName)
    {
        if (animator == null || animator.runtimeAnimatorController == null)
        {
            return null;
        }
        foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
        {
            if (clip.name == clipName)
            {
                return clip;
            }
        }
        return null;
    }

    public static bool hasAnimation(Animator animator, string clipName)
    {
        return findClip(animator, clipName) != null;
    }

    public static float getAnimationTime(Animator animator, string clipName)
    {
        AnimationClip clip = findClip(animator, clipName);
        return clip != null ? clip.length : 0;
    }

    /// <summary>
    /// The effect stays shown: only its timed hide is dropped, and it no longer counts.
    /// </summary>
    public static void removeBattleEffectCallback(GameObject go)
    {
        Coroutine hide;
        if (battleEffects.TryGetValue(go, out hide))
        {
            if (hide != null)
            {
                ObjectFactory.Instance.StopCoroutine(hide);
            }
            battleEffects.Remove(go);
        }
    }

    public static int clearBattleEffectRangeCount()
    {
        return battleEffects.Count;
    }

    /// <summary>
    /// Hides every battle effect that is still playing.
    /// </summary>
    public static void clearBattleEffectRange()
    {
        foreach (var item in new List<GameObject>(battleEffects.Keys))
        {
            removeBattleEffectCallback(item);
            if (item != null)
            {
                ObjectFactory.Instance.DespawnEffect(item.transform);
            }
        }
    }

    public static void drawLine(Vector3 start, Vector3 end, Color color, float duration)
    {
        Debug.DrawLine(start, end, color, duration);
    }

    /// <summary>
    /// Spawns an effect from the effect pool under parent and hides it after time seconds (never,
    /// when time is 0 or less).
    /// </summary>
    public static void Effect_PlayInParent(Transform parent, string effectName, Vector3 pos, Quaternion rot, Vector3 scale, float time)
    {
        if (battleEffectCount > 0 && battleEffects.Count >= battleEffectCount)
        {
            return;
        }
        if (battleEffectRaduis > 0 && GameMain.roleTrans != null
            && Vector3.Distance(parent.position, GameMain.roleTrans.position) > battleEffectRaduis)
        {
            return;
        }
        Transform effect = ObjectFactory.Instance.Spawn(effectName, PoolResType.Effect);
        if (effect == null)
        {
            return;
        }
        effect.SetParent(parent, false);
        effect.localPosition = pos;
        effect.localRotation = rot;
        effect.localScale = scale;
        battleEffects[effect.gameObject] = time > 0 ? ObjectFactory.Instance.StartCoroutine(hideBattleEffect(effect, time)) : null;
    }

    static IEnumerator hideBattleEffect(Transform effect, float time)
    {
        yield return new WaitForSeconds(time);
        battleEffects.Remove(effect.gameObject);
        ObjectFactory.Instance.DespawnEffect(effect);
    }

    /// <summary>
    /// Despawns t after delay seconds into the pool of its PoolResType (Model or effect).
    /// </summary>
    public static void Effect_delayHide(Transform t, float delay, int type)
    {
        ObjectFactory.Instance.StartCoroutine(delayHide(t, delay, (PoolResType)type));
    }

    static IEnumerator delayHide(Transform t, float delay, PoolResType type)
    {
        yield return new WaitForSeconds(delay);
        if (type == PoolResType.Model)
        {
            ObjectFactory.Instance.DespawnModel(t);
        }
        else
        {
            ObjectFactory.Instance.DespawnEffect(t);
        }
    }

    public static void AddComponentMeshCollider(GameObject go)
    {
        MeshCollider collider = go.AddComponent<MeshCollider>();
        MeshFilter filter = go.GetComponent<MeshFilter>();
        if (filter != null)
        {
            collider.sharedMesh = filter.sharedMesh;
        }
    }

    public static void AddComponentBoxCollider(GameObject go, float size)
    {
        go.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
    }

    public static void AddComponentSphereCollider(GameObject go)
    {
        go.AddComponent<SphereCollider>();
    }

    public static Vector3 GetMeshBoundSize(GameObject go)
    {
        MeshFilter filter = go.GetComponentInChildren<MeshFilter>();
        if (filter != null && filter.sharedMesh != null)
        {
            return filter.sharedMesh.bounds.size;
        }
        SkinnedMeshRenderer skin = go.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skin != null && skin.sharedMesh != null)
        {
            return skin.sharedMesh.bounds.size;
        }
        return Vector3.zero;
    }

    public static void SetActiveRecursively(GameObject go, bool active)
    {
        go.SetActive(active);
        foreach (Transform child in go.transform)
        {
            SetActiveRecursively(child.gameObject, active);
        }
    }

    public static Transform GetSkinnedMeshRendererRootBoneTran(GameObject go)
    {
        SkinnedMeshRenderer skin = go.GetComponentInChildren<SkinnedMeshRenderer>(true);
        return skin != null ? skin.rootBone : null;
    }

    public static void showChildren(Transform t, bool show)
    {
        foreach (Transform child in t)
        {
            child.gameObject.SetActive(show);
        }
    }

    public static Component AddMissingComponent(GameObject go, Type type)
    {
        Component component = go.GetComponent(type);
        if (component == null)
        {
            component = go.AddComponent(type);
        }
        return component;
    }

    /// <summary>
    /// Puts anchors and pivot on one of the nine preset points of the parent.
    /// </summary>
    public static void SetAchorPos(RectTransform rt, AnchorEnum anchor)
    {
        int i = (int)anchor;
        Vector2 point = new Vector2(i % 3 * 0.5f, 1 - i / 3 * 0.5f);
        rt.anchorMin = point;
        rt.anchorMax = point;
        rt.pivot = point;
    }

    public static List<Dropdown.OptionData> listOptionDataAdd(List<Dropdown.OptionData> list, Dropdown.OptionData data)
    {
        list.Add(data);
        return list;
    }

    public static List<Dropdown.OptionData> listOptionDataRemove(List<Dropdown.OptionData> list, Dropdown.OptionData data)
    {
        list.Remove(data);
        return list;
    }

    /// <summary>
    /// Shows a model in the UI: the camera on cameraTrans renders into a new RenderTexture of the
    /// RawImage's size, and the model is put on the stage in front of that camera.
    /// </summary>
    public static void SetRenderTexture(RawImage rawImage, Transform cameraTrans, Transform model, Transform stage)
    {
        Camera camera = cameraTrans.GetComponent<Camera>();
        Rect rect = rawImage.rectTransform.rect;
        RenderTexture rt = new RenderTexture(Mathf.Max(1, (int)rect.width), Mathf.Max(1, (int)rect.height), 24);
        if (camera.targetTexture != null)
        {
            camera.targetTexture.Release();
        }
        camera.targetTexture = rt;
        rawImage.texture = rt;
        model.SetParent(stage, false);
        model.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Binds the cloth's skinned meshes to the body's bones of the same names and moves them
    /// under the body.
    /// </summary>
    public static void ChangeCloth(Transform body, Transform cloth)
    {
        Dictionary<string, Transform> bones = new Dictionary<string, Transform>();
        foreach (Transform bone in body.GetComponentsInChildren<Transform>(true))
        {
            if (!bones.ContainsKey(bone.name))
            {
                bones.Add(bone.name, bone);
            }
        }
        foreach (SkinnedMeshRenderer skin in cloth.GetComponentsInChildren<SkinnedMeshRenderer>(true))
        {
            Transform[] newBones = new Transform[skin.bones.Length];
            for (int i = 0; i < newBones.Length; i++)
            {
                Transform bone;
                bones.TryGetValue(skin.bones[i].name, out bone);
                newBones[i] = bone;
            }
            skin.bones = newBones;
            Transform root;
            if (skin.rootBone != null && bones.TryGetValue(skin.rootBone.name, out root))
            {
                skin.rootBone = root;
            }
            skin.transform.SetParent(body, false);
        }
    }

    /// <summary>
    /// One entry per name, in order (null where nothing matches): the first descendant with
    /// that name, searched depth first.
    /// </summary>
    public static List<Transform> FindObjectRecursively(Transform root, params object[] names)
    {
        List<Transform> result = new List<Transform>();
        foreach (object name in names)
        {
            result.Add(findRecursively(root, name as string));
        }
        return result;
    }

    static Transform findRecursively(Transform parent, string name)
    {
        foreach (Transform child in parent)
        {
            if (child.name == name)
            {
                return child;
            }
            Transform found = findRecursively(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// One entry per name or path under root, in order (null where nothing matches).
    /// </summary>
    public static List<Transform> FindObject(Transform root, params object[] names)
    {
        List<Transform> result = new List<Transform>();
        foreach (object name in names)
        {
            result.Add(root.Find(name as string));
        }
        return result;
    }

    /// <summary>
    /// 飘字: shows text on go's Text, floats it up by height pixels over a second and hides it.
    /// </summary>
    public static void S_SetPiaoZhi(GameObject go, string text, int height)
    {
        Text label = go.GetComponentInChildren<Text>(true);
        label.text = text;
        go.SetActive(true);
        Transform t = go.transform;
        float y = t.localPosition.y;
        t.DOLocalMoveY(y + height, 1f).OnComplete(() =>
        {
            go.SetActive(false);
            Vector3 p = t.localPosition;
            p.y = y;
            t.localPosition = p;
        });
    }

    /// <summary>
    /// Turns off keyboard/pad navigation on every Selectable under go; returns how many.
    /// </summary>
    public static int clearUINavgation(GameObject go)
    {
        Selectable[] selectables = go.GetComponentsInChildren<Selectable>(true);
        foreach (Selectable selectable in selectables)
        {
            Navigation navigation = selectable.navigation;
            navigation.mode = Navigation.Mode.None;
            selectable.navigation = navigation;
        }
        return selectables.Length;
    }

    public static void setSendNavigationEvents(bool send)
    {
        EventSystem.current.sendNavigationEvents = send;
    }

    static Light directionalLight()
    {
        GameObject lightObj = GameObject.Find("Directional Light");
        return lightObj != null ? lightObj.GetComponent<Light>() : null;
    }

    public static void setIntensity(float intensity)
    {
        Light light = directionalLight();
        if (light != null)
        {
            light.intensity = intensity;
        }
    }

    /// <summary>
    /// Sets the directional light's angles, colour (r, g, b) and intensity.
    /// </summary>
    public static void setLight(Vector3 angles, Vector3 color, float intensity)
    {
        Light light = directionalLight();
        if (light != null)
        {
            light.transform.localEulerAngles = angles;
            light.color = new Color(color.x, color.y, color.z);
            light.intensity = intensity;
        }
    }

    public static void SetPos(Transform t, float x, float y, float z) { t.position = new Vector3(x, y, z); }
    public static void SetPos(GameObject go, float x, float y, float z) { SetPos(go.transform, x, y, z); }
    public static void GetPos(Transform t, out float x, out float y, out float z)
    {
        Vector3 p = t.position;
        x = p.x; y = p.y; z = p.z;
    }
    public static void GetPos(GameObject go, out float x, out float y, out float z) { GetPos(go.transform, out x, out y, out z); }
    public static void SetLocalEulerAngles(Transform t, float x, float y, float z) { t.localEulerAngles = new Vector3(x, y, z); }
    public static void SetLocalEulerAngles(GameObject go, float x, float y, float z) { SetLocalEulerAngles(go.transform, x, y, z); }
    public static void GetLocalEulerAngles(Transform t, out float x, out float y, out float z)
    {
        Vector3 e = t.localEulerAngles;
        x = e.x; y = e.y; z = e.z;
    }
    public static void GetLocalEulerAngles(GameObject go, out float x, out float y, out float z) { GetLocalEulerAngles(go.transform, out x, out y, out z); }
    public static void SetRot(Transform t, float x, float y, float z, float w) { t.rotation = new Quaternion(x, y, z, w); }
    public static void SetRot(GameObject go, float x, float y, float z, float w) { SetRot(go.transform, x, y, z, w); }
    public static void GetRot(Transform t, out float x, out float y, out float z, out float w)
    {
        Quaternion q = t.rotation;
        x = q.x; y = q.y; z = q.z; w = q.w;
    }
    public static void GetRot(GameObject go, out float x, out float y, out float z, out float w) { GetRot(go.transform, out x, out y, out z, out w); }
    public static void SetLocalScaleOne(GameObject go) { go.transform.localScale = Vector3.one; }
    public static void SetLocalScaleOne(Transform t) { t.localScale = Vector3.one; }
    public static void SetRotOne(GameObject go) { go.transform.rotation = Quaternion.identity; }
    public static void SetRotOne(Transform t) { t.rotation = Quaternion.identity; }
    public static void SetLocalRotOne(GameObject go) { go.transform.localRotation = Quaternion.identity; }
    public static void SetLocalRotOne(Transform t) { t.localRotation = Quaternion.identity; }
    #endregion

    #region 资源
    public static UnityEngine.Object Load(string path) { return ResourceManager.Load(path); }
    public static UnityEngine.Object Load(string path, bool cachePrefab) { return ResourceManager.Load(path, cachePrefab); }
    public static UnityEngine.Object Load(string path, Type type) { return ResourceManager.Load(path, type); }
    public static UnityEngine.Object Load(string path, Type type, bool cachePrefab) { return ResourceManager.Load(path, type, cachePrefab); }

    /// <summary>
    /// Instantiates the prefab at path under parent, at its origin with unit scale.
    /// </summary>
    public static GameObject Instantiate(string path, GameObject parent)
    {
        return ResourceManager.getPrefab(path, parent);
    }

    public static UnityEngine.Object Instantiate(GameObject go, GameObject parent)
    {
        return GameObject.Instantiate(go, parent.transform);
    }

    public static UnityEngine.Object LoadGo(string path, bool autoUnloadBundle) { return ResourceManager.LoadGO(path, autoUnloadBundle); }
    public static UnityEngine.Object LoadGo(string path, bool autoUnloadBundle, bool cachePrefab) { return ResourceManager.LoadGO(path, autoUnloadBundle, cachePrefab); }

    /// <summary>
    /// Shows map mapName through MapCreateMgr; map_depends is read the first time a map manager
    /// loads a map.
    /// </summary>
    public static void LoadMap(string mapName)
    {
        MapCreateMgr mgr = MapCreateMgr.Instance;
        GameMain.mapRes = mapName;
        if (mapDependsLoaded != mgr)
        {
            mgr.reloadMapDepends();
            mapDependsLoaded = mgr;
        }
        mgr.ShowMap2();
    }

    /// <summary>
    /// Reads the package (found through AssetFileManager) off the main thread, then calls
    /// func(packageFile), or func(nil) when it cannot be read.
    /// </summary>
    public static void LoadPackageFileAsync(string path, LuaFunction func)
    {
        GameMain.instance.StartCoroutine(loadPackageFile(path, func));
    }

    static IEnumerator loadPackageFile(string path, LuaFunction func)
    {
        PackageFile package = new PackageFile();
        string fullPath = AssetFileManager.FindFile(path);
        Task task = Task.Run(() => package.Load(fullPath));
        while (!task.IsCompleted)
        {
            yield return null;
        }
        if (task.IsFaulted)
        {
            SLog.info("LoadPackageFileAsync " + path + ": " + task.Exception.InnerException.Message);
            func.Call(null);
        }
        else
        {
            func.Call(package);
        }
    }

    public static UnityEngine.U2D.SpriteAtlas getAtlas(string atlasName) { return ResourceManager.Load(atlasName) as UnityEngine.U2D.SpriteAtlas; }
    public static UnityEngine.U2D.SpriteAtlas getAtlas(string atlasName, bool cachePrefab) { return ResourceManager.Load(atlasName, cachePrefab) as UnityEngine.U2D.SpriteAtlas; }
    public static Sprite getSprite(string atlasName, string spriteName) { return ResourceManager.getSprite(atlasName, spriteName); }

    /// <summary>
    /// Loads and caches the atlas, so its sprites can be copied out as textures.
    /// </summary>
    public static bool S_init_spriteAtlas2Texture(string atlasName)
    {
        return getAtlas(atlasName) != null;
    }

    /// <summary>
    /// A texture holding only the sprite's pixels, made once per atlas and sprite.
    /// </summary>
    public static Texture2D S_GetSpriteAtlasToTexture2D(string atlasName, string spriteName)
    {
        string key = atlasName.ToLower() + "/" + spriteName;
        Texture2D tex;
        if (atlasTextures.TryGetValue(key, out tex) && tex != null)
        {
            return tex;
        }
        Sprite sprite = getSprite(atlasName, spriteName);
        if (sprite == null)
        {
            return null;
        }
        Rect rect = sprite.textureRect;
        tex = new Texture2D((int)rect.width, (int)rect.height);
        tex.SetPixels(sprite.texture.GetPixels((int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height));
        tex.Apply();
        atlasTextures[key] = tex;
        return tex;
    }

    public static Sprite GetSpriteFromBytes(byte[] bytes, int width, int height)
    {
        Texture2D tex = new Texture2D(width, height);
        tex.LoadImage(bytes);
        return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
    }
    #endregion

    #region 网络
    public static void httpRequest(string url, LuaFunction func) { httpRequest3(url, func, 0, 0); }
    public static void httpRequest(string url, LuaFunction func, float timeout) { httpRequest3(url, func, timeout, 0); }
    public static void httpRequest2(string url, LuaFunction func, float timeout) { httpRequest3(url, func, timeout, 0); }

    /// <summary>
    /// A request whose answer nobody waits for; log writes the reply to the client log.
    /// </summary>
    public static void httpRequest2(string url, bool log, float timeout)
    {
        GameMain.instance.StartCoroutine(doHttpRequest(url, null, timeout, 0, log));
    }

    /// <summary>
    /// GET url (timeout in seconds, 0 for none), tried 1 + retry times. On success func(body); after
    /// the last failure func(nil, error).
    /// </summary>
    public static void httpRequest3(string url, LuaFunction func, float timeout, int retry)
    {
        GameMain.instance.StartCoroutine(doHttpRequest(url, func, timeout, retry, false));
    }

    static IEnumerator doHttpRequest(string url, LuaFunction func, float timeout, int retry, bool log)
    {
        for (int i = 0; ; i++)
        {
            using (UnityWebRequest req = UnityWebRequest.Get(url))
            {
                if (timeout > 0)
                {
                    req.timeout = Mathf.CeilToInt(timeout);
                }
                yield return req.SendWebRequest();

                bool ok = !req.isNetworkError && !req.isHttpError;
                if (ok || i >= retry)
                {
                    if (log || !ok)
                    {
                        SLog.info("httpRequest " + url + ": " + (ok ? req.downloadHandler.text : req.error));
                    }
                    if (func != null)
                    {
                        if (ok)
                        {
                            func.Call(req.downloadHandler.text);
                        }
                        else
                        {
                            func.Call(null, req.error);
                        }
                    }
                    yield break;
                }
            }
        }
    }

    public static void HttpPost(string url, string data)
    {
        GameMain.instance.StartCoroutine(httpPost(url, data));
    }

    /// <summary>
    /// POSTs data as a form body and writes the reply or the error to the client log.
    /// </summary>
    public static IEnumerator httpPost(string url, string data)
    {
        using (UnityWebRequest req = UnityWebRequest.Post(url, data))
        {
            yield return req.SendWebRequest();
            SLog.info("httpPost " + url + ": " + (string.IsNullOrEmpty(req.error) ? req.downloadHandler.text : req.error));
        }
    }

    public static void sendClientLog(string msg)
    {
        SLog.sendClientLog(msg, null);
    }

    public static void StartUpdateGame(string url)
    {
        SDKMgr.Instance.StartUpdateGame(url);
    }

    /// <summary>
    /// The device's connection as a NetWorkType number (0 none, 1 wifi, 2 mobile).
    /// </summary>
    public static int getNetType()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                return (int)NetWorkType.Wifi;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                return (int)NetWorkType.Mobile;
        }
        return (int)NetWorkType.None;
    }

    /// <summary>
    /// Signal level 0..levels-1. A PC on a local network counts as full signal.
    /// </summary>
    public static int getWifiSignalStrength(int levels)
    {
        return IsWifi ? levels - 1 : 0;
    }

    public static int internetReachability()
    {
        return (int)Application.internetReachability;
    }

    public static string getIpAddress()
    {
        return IPManager.GetIP(ADDRESSFAM.IPv4);
    }

    public static void setCurNetworkType(NetWorkType type)
    {
        curNetworkType = type;
    }

    public static int GetNetWorkType()
    {
        return (int)curNetworkType;
    }
    #endregion

    #region 设备
    /// <summary>
    /// Battery percent, or -1 when the device has no battery to read.
    /// </summary>
    public static int getBatteryLevel()
    {
        float level = SystemInfo.batteryLevel;
        return level < 0 ? -1 : Mathf.RoundToInt(level * 100);
    }

    /// <summary>
    /// Free physical memory in MB.
    /// </summary>
    public static int getAvailMemory()
    {
        GCMemoryInfo info = GC.GetGCMemoryInfo();
        return (int)((info.TotalAvailableMemoryBytes - info.MemoryLoadBytes) / (1024 * 1024));
    }

    public static int getTotalMemory()
    {
        return SystemInfo.systemMemorySize;
    }

    public static string getStorgePath()
    {
        return Application.persistentDataPath;
    }

    /// <summary>
    /// Local time zone's offset from UTC in whole hours.
    /// </summary>
    public static int getTimeZoneOffset()
    {
        return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Hours;
    }

    public static int GetSystemMemorySize()
    {
        return SystemInfo.systemMemorySize;
    }

    public static string GetOperatingSystem()
    {
        return SystemInfo.operatingSystem;
    }
    #endregion

    #region 缓动
    public static void TweeneronComplete(Tweener tweener, LuaFunction func)
    {
        tweener.OnComplete(() => func.Call());
    }

    public static void SetEase(Tweener tweener, int ease)
    {
        tweener.SetEase((Ease)ease);
    }

    /// <summary>
    /// Runs a number from 'from' to 'to' in duration seconds, handing every step to callback.
    /// </summary>
    public static void floatGradual(float from, float to, float duration, Action<float> callback)
    {
        float value = from;
        DOTween.To(() => value, x => { value = x; callback(x); }, to, duration).SetEase(Ease.Linear);
    }

    public static void SpriteRendererAlphaGradual(GameObject go, float from, float to, float duration)
    {
        foreach (SpriteRenderer sr in go.GetComponentsInChildren<SpriteRenderer>())
        {
            Color c = sr.color;
            c.a = from;
            sr.color = c;
            sr.DOFade(to, duration);
        }
    }

    /// <summary>
    /// The pingpongs put the coordinate on 'from' and move it to 'to' and back for ever, each way
    /// taking duration seconds.
    /// </summary>
    public static void doLocalPingPongX(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.localPosition; p.x = from; t.localPosition = p;
        t.DOLocalMoveX(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    public static void doLocalPingPongY(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.localPosition; p.y = from; t.localPosition = p;
        t.DOLocalMoveY(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    public static void doLocalPingPongZ(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.localPosition; p.z = from; t.localPosition = p;
        t.DOLocalMoveZ(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    public static void doPingPongX(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.position; p.x = from; t.position = p;
        t.DOMoveX(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    public static void doPingPongY(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.position; p.y = from; t.position = p;
        t.DOMoveY(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    public static void doPingPongZ(Transform t, float from, float to, float duration)
    {
        Vector3 p = t.position; p.z = from; t.position = p;
        t.DOMoveZ(to, duration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }
    #endregion

    #region 文字
    /// <summary>
    /// Finds the emoji codes in str, stores them in emojitextDic by their index in str and
    /// returns it.
    /// </summary>
    public static Dictionary<int, EmojiText> emojiText(string str)
    {
        emojitextDic = EmojiText.Parse(str);
        return emojitextDic;
    }

    public static Dictionary<int, EmojiText> getEmojiText()
    {
        return emojitextDic;
    }

    public static int S_GetTextStringLength(Text text, string str)
    {
        return S_GetTextStringLength(text.font, text.fontSize, text.fontStyle, str);
    }

    /// <summary>
    /// The width in pixels of str drawn in font at size and style.
    /// </summary>
    public static int S_GetTextStringLength(Font font, int size, FontStyle style, string str)
    {
        font.RequestCharactersInTexture(str, size, style);
        int width = 0;
        CharacterInfo info;
        foreach (char c in str)
        {
            if (font.GetCharacterInfo(c, out info, size, style))
            {
                width += info.advance;
            }
        }
        return width;
    }

    public static string S_TextStringLinefeed(TextMesh textMesh, string str, float maxWidth)
    {
        int lines;
        return S_TextStringLinefeed(textMesh.font, textMesh.fontSize, textMesh.fontStyle, str, maxWidth, out lines);
    }

    /// <summary>
    /// Breaks str with '\n' wherever the next character would pass maxWidth pixels; lines is the
    /// number of lines of the result.
    /// </summary>
    public static string S_TextStringLinefeed(Font font, int size, FontStyle style, string str, float maxWidth, out int lines)
    {
        font.RequestCharactersInTexture(str, size, style);
        StringBuilder sb = new StringBuilder();
        CharacterInfo info;
        int width = 0;
        lines = 1;
        foreach (char c in str)
        {
            if (c == '\n')
            {
                width = 0;
                lines++;
                sb.Append(c);
                continue;
            }
            int advance = font.GetCharacterInfo(c, out info, size, style) ? info.advance : 0;
            if (width > 0 && width + advance > maxWidth)
            {
                sb.Append('\n');
                width = 0;
                lines++;
            }
            sb.Append(c);
            width += advance;
        }
        return sb.ToString();
    }

    /// <summary>
    /// The characters of str (emoji and other surrogate pairs kept whole) joined by ','.
    /// </summary>
    public static string GetStringCharArr(string str)
    {
        List<string> chars = new List<string>();
        TextElementEnumerator e = StringInfo.GetTextElementEnumerator(str);
        while (e.MoveNext())
        {
            chars.Add(e.GetTextElement());
        }
        return string.Join(",", chars);
    }

    /// <summary>
    /// "#rrggbb", "#rrggbbaa", "rrggbb" or a colour name; white when it cannot be read.
    /// </summary>
    public static Color defineColor(string str)
    {
        Color color;
        if (ColorUtility.TryParseHtmlString(str, out color) || ColorUtility.TryParseHtmlString("#" + str, out color))
        {
            return color;
        }
        return Color.white;
    }
    #endregion

    #region 文件
    /// <summary>
    /// Empties the download cache folder and drops the loaded assets.
    /// </summary>
    public static void deleteCache()
    {
        clearDir(GameConfig.cachePath);
        ResourceManager.ClearCache();
    }

    public static bool FileExist(string path)
    {
        return File.Exists(path);
    }

    /// <summary>
    /// Every file under dir (sub folders too) matching pattern, joined by '|', with '/' separators.
    /// </summary>
    public static string S_getFilePaths(string dir, string pattern)
    {
        if (!Directory.Exists(dir))
        {
            return "";
        }
        string[] files = Directory.GetFiles(dir, pattern, SearchOption.AllDirectories);
        Array.Sort(files, StringComparer.Ordinal);
        return string.Join("|", files).Replace("\\", "/");
    }

    /// <summary>
    /// Deletes everything inside dir and keeps dir itself.
    /// </summary>
    public static void clearDir(string dir)
    {
        if (!Directory.Exists(dir))
        {
            return;
        }
        foreach (string file in Directory.GetFiles(dir))
        {
            File.Delete(file);
        }
        foreach (string sub in Directory.GetDirectories(dir))
        {
            Directory.Delete(sub, true);
        }
    }
    #endregion

    #region 其他
    public static int Xor(int a, int b)
    {
        return a ^ b;
    }

    /// <summary>
    /// Restarts the client: drops the loaded assets and the open views, then runs the start again
    /// (a new Lua state and UI_GameStart) from the next frames, outside the Lua call that asked.
    /// </summary>
    public static void ClientReset()
    {
        ResourceManager.ClearCache();
        GameMain.instance.ClearManagerPanel();
        ClearAllChildren(GameMain.uiRoot.gameObject);
        GameMain.instance.StartCoroutine(restart());
    }

    static IEnumerator restart()
    {
        yield return null;
        yield return GameMain.instance.Start2();
    }

    public static long genLong(int high, int low)
    {
        return ((long)high << 32) | (uint)low;
    }

    public static void Print(string msg)
    {
        Debug.Log(msg);
    }

    public static int IntToObject(int i)
    {
        return i;
    }

    public static void error(string msg)
    {
        Debug.LogError(msg);
    }

    public static void errorFormat(string format, params object[] args)
    {
        Debug.LogErrorFormat(format, args);
    }

    /// <summary>
    /// The open windows: names of the active CSUIBase views under uiRoot, joined by ','.
    /// </summary>
    public static string getWinName()
    {
        List<string> names = new List<string>();
        foreach (CSUIBase ui in GameMain.uiRoot.GetComponentsInChildren<CSUIBase>())
        {
            names.Add(ui.name);
        }
        return string.Join(",", names);
    }

    public static int getWinNameCount()
    {
        return GameMain.uiRoot.GetComponentsInChildren<CSUIBase>().Length;
    }
    #endregion
}
