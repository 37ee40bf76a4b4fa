/*
 * Builds and streams a tiled map. ShowMap loads the map's asset bundle out of a package file,
 * parses its JSON into a cached MapTemplate, lays out tile positions and registers
 * half-transparent polygons in a spatial grid. It then sets the camera clamp bounds and loads the
 * nav mesh. After that first build, LateUpdate clamps the camera, stores its position in csTrans
 * and picks a 4x6 window of tile textures around it; each tile comes from the local cache or from
 * a download coroutine, and textures that leave the window are destroyed. reloadMapDepends must
 * fill mapDepends before ShowMap can find a map's package, and the download coroutines drop their
 * result when the active map has changed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JsonFx.Json;
using System;
using System.Linq;
using System.IO;
using UnityEngine.Networking;
using PathologicalGames;
using DG.Tweening;
using LuaInterface;
using UnityEngine.AI;
using UnityEngine.UI;

public class MapCreateMgr : MonoBehaviour
{
    #region 字段


    public Transform mapParentPos;

    public Transform mapPolyParent;
    public float mapWidth;
    public float mapHeight;

    public string resName;
    
    private float cameraWith;
    private float cameraHeight;

    /// <summary>
    /// Base for tile and minimap downloads; each request URL is this followed by
    /// "&lt;mapid&gt;/&lt;asset name&gt;".
    /// </summary>
    public static string resURL = "http://203.0.113.10:8081/clientres/android/map/";
    /// <summary>
    /// World size of one square map tile. Map width and height are this times the tile counts, so
    /// 20 tiles give 132 units.
    /// </summary>
    public static float mapBoxsize = 6.6f;
    public CameraGreyImageEffect mainGreyEffect;

    private PolygonCollider2D polyCollider;
    public Vector3[][] obstaclesArea;

    private Vector3 csTrans;

    private MapTemplate node;

    [HideInInspector]
    public PolyNav2D polyNav;
    public PolyNav2D polyNavOther;

    float cameraDis = 5;
    public GameObject cameraParent;
    public Camera MainCamera;
    public Camera miniMapCamera;

    public GameObject miniMapParent;

    float minX;
    float maxX;
    float minZ;
    float maxZ;

    float miniminX;
    float minimaxX;
    float miniminZ;
    float minimaxZ;

    public bool isSuperMap = false;

    private LuaFunction luaLateOverUpdataFun;
    public bool lateUpdateCallLua = false;  // 由lua控制是否立即等待更新

    /// <summary>
    /// 1-based tile keys read from the map's black_ asset. SetMapBox2 and SetMapBox3 give these
    /// tiles the 1x1 black texture and do not load or download them.
    /// </summary>
    HashSet<int> blackBlocks;
    public UnityEngine.AssetBundle currentAB = null;

    public Texture2D miniMap;
    public GameObject m_navMeshMap;

    /// <summary>
    /// Core tile index of the last texture window. SetMapBox2 skips all work when it matches, and
    /// GetMapBoxPosList resets it to -10 so the next call rebuilds the window.
    /// </summary>
    int lastMapCoreIndex;

    private Texture2D _blackTex;
    Map_multiTexAB3 _map_MultiTexAB;
    static Texture2D _defaultTex; // 系统默认图片，备用
    public static Texture2D customDefaultTex; // 自定义的默认图片,运行时赋值，优先级高于_defaultTex

    /// <summary>
    /// Cell size, in map units, of the halfTransGrids buckets.
    /// </summary>
    int gridSize = 10;
    /// <summary>
    /// Half-transparent polygons bucketed by grid cell under the key y &lt;&lt; 16 | x. One polygon
    /// is added to every cell its bounds, padded by 1, touch.
    /// </summary>
    public Dictionary<int, List<PolyNav2D.Polygon>> halfTransGrids = new Dictionary<int, List<PolyNav2D.Polygon>>();
    /// <summary>
    /// Centre of each tile in creation order; the same points are stored in needShowMapBoxDic under
    /// 1-based keys.
    /// </summary>
    List<Vector3> mapBoxPosList = new List<Vector3>();
    Dictionary<int, Vector3> needShowMapBoxDic = new Dictionary<int, Vector3>();
    List<GameObject> boxGoList = new List<GameObject>();
    float orthographicSize = 6.5f;
    float miniMaporthographicSize = 13f;
    
    #endregion

    #region
    static MapCreateMgr mInstance = null;
    public static MapCreateMgr Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        // The last instance to wake is the one returned by Instance.
        mInstance = this;

        // Hands this dictionary instance to PolyNav2D. ShowMap only clears and refills it, so the
        // shared reference keeps seeing current data.
        PolyNav2D.Parameter.halfTransGrids = halfTransGrids;
    }
    #endregion

    #region 新地图加载


    /// <summary>
    /// Lazily creates the tile renderer under this transform. It is created again if the cached one
    /// or its GameObject has been destroyed.
    /// </summary>
    private Map_multiTexAB3 map_MultiTexAB
    {
        get
        {
            if (_map_MultiTexAB == null || _map_MultiTexAB.gameObject == null)
                _map_MultiTexAB = Map_multiTexAB3.S_Caratade(transform);
            return _map_MultiTexAB;
        }
    }


    /// <summary>
    /// Filled by StartCaluBox with a 5x5 block of tile indices.
    /// </summary>
    List<int> createInt = new List<int>();
    /// <summary>
    /// Stays true until the first texture window is built; while it is true, LateUpdate does not
    /// recompute tiles.
    /// </summary>
    bool isInit = true;

    /// <summary>
    /// Parsed templates keyed by GameMain.mapRes, so returning to a map skips JSON parsing.
    /// reloadMapDepends empties it.
    /// </summary>
    Dictionary<string, MapTemplate> o_mapDataCacheDic = new Dictionary<string, MapTemplate>();

    /// <summary>
    /// The 24 tile textures of the current window, in window order (4 rows of 6), passed to
    /// S_SetTexture.
    /// </summary>
    Texture2D[] texture2Ds = new Texture2D[24];
    /// <summary>
    /// Loaded tile textures keyed by 1-based tile key. SetMapBox2 destroys and removes entries that
    /// fall outside the current window.
    /// </summary>
    Dictionary<int, Texture2D> textureDic = new Dictionary<int, Texture2D>();
    /// <summary>
    /// Reused buffer of 24 tile indices returned by GetMapTexArray; each call overwrites it.
    /// </summary>
    int[] mapTexArray = new int[24];
    /// <summary>
    /// Lazily built 1x1 black texture. Its width of 1 keeps it out of every width &gt; 20 destroy
    /// check.
    /// </summary>
    Texture2D blackTex
    {
        get
        {
            if(_blackTex == null)
            {
                _blackTex = new Texture2D(1, 1);
                _blackTex.SetPixel(0, 0, Color.black);
                _blackTex.Apply();
            }
            return _blackTex;
        }
    }
    /// <summary>
    /// Returns customDefaultTex when it is set. Otherwise it builds, once, a non-mipmapped copy of
    /// Resources Map/t2d_black from its raw texture bytes and returns that copy.
    /// </summary>
    static Texture2D defaultTex
    {
        get
        {
            if(customDefaultTex == null)
            {
                if (_defaultTex == null)
                {
                    Texture2D _defaultTex2d = Resources.Load<Texture2D>("Map/t2d_black");
                    _defaultTex = new Texture2D(_defaultTex2d.width, _defaultTex2d.height, _defaultTex2d.format, false);
                    byte[] data = _defaultTex2d.GetRawTextureData();
                    _defaultTex.LoadRawTextureData(data);
                    _defaultTex.Apply();
                }
            }
            else
            {
                return customDefaultTex;
            }
            return _defaultTex;
        }
    }

    /// <summary>
    /// Maps a map id of the form map_&lt;res&gt; to the short name of the package file that holds
    /// its bundle.
    /// </summary>
    Dictionary<string, string> mapDepends = new Dictionary<string, string>();
    static char[] split = new char[] { '=' };

    /// <summary>
    /// 重新加载mapDepends
    /// </summary>
    public void reloadMapDepends()
    {
        mapDepends.Clear();
        // The template cache is cleared together with the dependency table, so every map is parsed
        // again after a reload.
        o_mapDataCacheDic.Clear();
        string depends = AssetFileManager.FindFile("maps/map_depends.unz");
        // Local mode reads from the root instead of a maps/ folder. ShowMap applies the same rule
        // to package paths.
        if (GameConfig.LocalMode)
            depends = AssetFileManager.FindFile("map_depends.unz");

        // Each line is "key=value" and only the first two parts are used. A line without '='
        // throws IndexOutOfRangeException, and a repeated key makes Add throw.
        foreach (var v in System.IO.File.ReadAllLines(depends))
        {
            var temp = v.Split(split);
            mapDepends.Add(temp[0], temp[1]);
        }


        // Unloads the held bundle together with every asset loaded from it.
        if (currentAB)
            currentAB.Unload(true);

    }
    #region 加载相关
    void Start()
    {
        MainCamera = GameMain.instance.mainCamera;
        // Sets the camera to the orthographic size that ShowMap later reads to compute the camera
        // clamp bounds.
        MainCamera.orthographicSize = orthographicSize;

        // The grey effect is added if missing and left disabled.
        mainGreyEffect = ObjectUtil.AddMissingComponent<CameraGreyImageEffect>(MainCamera.gameObject);
        if (mainGreyEffect != null)
        {
            mainGreyEffect.enabled = false;
        }

    }
    void OnDestroy()
    {
        if (currentAB)
            currentAB.Unload(true);
    }

    /// <summary>
    /// Runs ShowMap and turns any exception into a logged error and a false result.
    /// </summary>
    public bool ShowMap2()
    {
        try
        {
            ShowMap();
            return true;
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex);
            return false;
        }
    }


    public void ShowMap()
    {
        Debug.Log("ShowMap t1=" + Time.realtimeSinceStartup);
        // Starting point for the camera and the first texture window: the role's position, or the
        // origin when there is no role.
        if (GameMain.roleTrans != null)
        {
            csTrans = GameMain.roleTrans.position;
        }
        else
        {
            csTrans = Vector3.zero;
        }
        cameraParent.transform.position = csTrans;

        // Keeps the old bundle so it is unloaded only after the new one has loaded.
        AssetBundle tempMap = currentAB;
        string jsonText = null;
        UnityEngine.AI.NavMeshData nmd = null;
        var mapFileName = "maps/map_" + GameMain.mapRes.ToLower();
        if (GameConfig.LocalMode) mapFileName = "map_" + GameMain.mapRes.ToLower();

        if (isSuperMap == false)
        {
            string freshly_mapid = "map_" + GameMain.mapRes.ToLower();
            // Reloads only when no bundle is held or its name differs from map_<res>.unz. For the
            // same map the bundle is reused and nmd stays null, so the nav mesh is not loaded
            // again.
            if (currentAB == null || (currentAB && currentAB.name.ToLower() != freshly_mapid + ".unz") )
            {
                string mapShort = null;
                if (mapDepends.ContainsKey(freshly_mapid))
                {
                    mapShort = mapDepends[freshly_mapid];
                }
                string cachePath = AssetFileManager.FindFile("maps/" + mapShort + ".unz");
                if (GameConfig.LocalMode)
                    cachePath = AssetFileManager.FindFile(mapShort + ".unz");

                //加载的地图部分
                PackageFile mPacket = new PackageFile();
                // The package file stores the map's bundle bytes under the map id; these bytes are
                // then loaded as an asset bundle.
                mPacket.Load(cachePath);

                byte[] retBytes = mPacket.FindFile(freshly_mapid);

                currentAB = UnityEngine.AssetBundle.LoadFromMemory(retBytes);
                currentAB.LoadAllAssets();


                string navName = string.Format("nav_{0}", GameMain.mapRes);
                // Three assets are read per map: nav_<res> as nav mesh data, map_<res> as JSON
                // text and black_<res> as comma-separated tile keys.
                nmd = currentAB.LoadAsset<UnityEngine.AI.NavMeshData>(navName);
                jsonText = currentAB.LoadAsset<TextAsset>(string.Format("map_{0}", GameMain.mapRes)).text;
                string[] blackBlocksStr = currentAB.LoadAsset<TextAsset>(string.Format("black_{0}", GameMain.mapRes)).text.Split(',');

                blackBlocks = new HashSet<int>();
                for (int i = 0; i < blackBlocksStr.Length; i++)
                {
                    // Empty entries, for example from a trailing comma, are skipped. Any other
                    // non-integer text makes int.Parse throw.
                    if (blackBlocksStr[i].Length > 0)
                    {
                        blackBlocks.Add(int.Parse(blackBlocksStr[i]));
                    }
                }

                //读取小地图
                string rn = GameMain.mapRes.ToLower();
                // The minimap is taken from the local cache when it is present and holds the
                // texture. Otherwise a download starts after one second.
                byte[] retBytes2 = ResourceManager.ReadFileFromCachePath(rn + "/" + "mini_"+rn);
                if(retBytes2 == null)
                {
                    GameMain.instance.StartCoroutine( downloadMiniMapTexture(rn, 1, 0));
                }
                else
                {
                    var assetBundle2 = AssetBundle.LoadFromMemory(retBytes2);
                    Texture2D miniMaptex2 = null;
                    if (assetBundle2)
                    {
                        miniMaptex2 = assetBundle2.LoadAsset<Texture2D>("mini_" + rn);
                        // Unload(false) frees the bundle but keeps the loaded texture alive.
                        assetBundle2.Unload(false);
                    }

                    if (miniMaptex2)
                    {
                        miniMap = miniMaptex2;
                    }
                    else
                    {
                        GameMain.instance.StartCoroutine(downloadMiniMapTexture(rn, 1, 0));
                    }
                }



                if (tempMap != null)
                {
                    // Unloading with true also destroys the old map's assets, which is why it runs
                    // only after the new bundle is ready.
                    tempMap.Unload(true);
                }


            }
        }


        // Same-map path: rereads the JSON from the bundle already held.
        if (jsonText == null && currentAB)
            jsonText = currentAB.LoadAsset<TextAsset>(string.Format("map_{0}", GameMain.mapRes)).text;
        if (isSuperMap == false)
        {

            if (o_mapDataCacheDic.ContainsKey(GameMain.mapRes) == false
                &&   jsonText != null)
            {
                Dictionary<string, System.Object> retValue = (Dictionary<string, System.Object>)Jsontext.ReadeData(jsonText);

                node = new MapTemplate();
                node.ParseJson(retValue);
                o_mapDataCacheDic[GameMain.mapRes] = node;

            }

            node = o_mapDataCacheDic[GameMain.mapRes];
            // A cached template without resName is discarded. The entry and the bundle are
            // dropped, which forces a bundle reload on the next ShowMap, and the JSON is parsed
            // again.
            if (node.resName == null)
            {
                o_mapDataCacheDic.Remove(GameMain.mapRes);
                if (currentAB)
                {
                    currentAB.Unload(true);
                }
                currentAB = null;

                Dictionary<string, System.Object> retValue = (Dictionary<string, System.Object>)Jsontext.ReadeData(jsonText);
                node = new MapTemplate();
                node.ParseJson(retValue);
                o_mapDataCacheDic[GameMain.mapRes] = node;
            }
        }

        if (isSuperMap)
        {
            // A super map uses a fixed 200x200 grid and no JSON. SetMapBox2 returns at once for
            // it, so no tile textures load.
            if(node == null)
            {
                node = new MapTemplate();
            }

            node.rowCount = 200;
            node.colCount = 200;
        }

        // Per-map state is reset before rebuilding; otherwise polygons from the previous map would
        // still match in checkHalfTrans.
        halfTransGrids.Clear();
        mapBoxPosList.Clear();
        needShowMapBoxDic.Clear();
        boxGoList.Clear();

        ObjectUtil.DestroyChildren(mapParentPos);
        mapParentPos.position = new Vector3(0, -500, 0);

        // Adds a 1000x1000 collider tagged mappoint on layer 12. Centred at local (500, 500, 0.5),
        // it spans local x and y from 0 to 1000 and z from 0 to 1.
        var bb = new GameObject("Box");
        bb.tag = "mappoint";
        bb.layer = 12;
        bb.transform.SetParent(mapParentPos, true);
        bb.transform.localRotation = Quaternion.identity;
        {
            var bc = bb.AddComponent<BoxCollider>();
            bc.size = new Vector3(1000, 1000, 1);
            bc.transform.localPosition = new Vector3(500, 500, 0.5f);
        }

        // Sets row, mapWidth, mapHeight and resName and builds the first texture window. mapWidth
        // and mapHeight must be set before the clamp bounds below are computed.
        GetMapBoxPosList(node);
        ObjectFactory.Instance.SetScene(node.resName);

        //添加碰撞
        CreatMapPolyArea(mapPolyParent.transform, node.collisionDatas, "collision", true);
        CreatMapPolyArea(mapPolyParent.transform, node.halfTransparentDatas, "halfTransparent", true, true);

        Debug.Log("ShowMap t2=" + Time.realtimeSinceStartup);

        float aspectRatio = (float)Screen.width / Screen.height;
        float tempSize = MainCamera.orthographicSize;
        // Half of the visible width. With a 1920x1080 screen and size 6.5 it is 11.56, so a
        // 132-wide map gives minX 11.56 and maxX 120.44, keeping the view inside the map.
        float tempWith = aspectRatio * tempSize;
        minX = tempWith;
        maxX = mapWidth - tempWith;
        minZ = tempSize;
        maxZ = mapHeight - tempSize;

        var tempSize2 = miniMapCamera.orthographicSize;
        aspectRatio = (float)Screen.width / Screen.height;
        // The minimap uses its orthographic size as half width whatever the aspect, and lets Z run
        // 4 units past each edge.
        miniminX = tempSize2;
        minimaxX = (mapWidth - tempSize2);
        miniminZ = tempSize2 - 4;
        minimaxZ = mapHeight - tempSize2 + 4;

        // nmd is set only when a new bundle was loaded during this call.
        if (nmd != null)
        {
            C_NavMeshAgent.S_LoadMap(nmd);
        }

    }

    /// <summary>
    /// Lays tiles out row by row from the top (highest z) down. With rowCount 3, colCount 2 and
    /// size 6.6: i=1 gives (3.3, 0, 9.9); i=3 gives temcol 0, which becomes 3, so (16.5, 0, 9.9),
    /// and col drops to 1; i=4 gives (3.3, 0, 3.3). The field col ends at zero.
    /// </summary>
    private void GetMapBoxPosList(MapTemplate node)
    {
        mapBoxPosList.Clear();
        needShowMapBoxDic.Clear();
        row = node.rowCount;
        col = node.colCount;
        var temcol = 0;
        mapWidth = mapBoxsize * row;
        mapHeight = mapBoxsize * col;
        resName = node.resName;

        var mapBoxCount = row * col;

        for (int i = 1; i <= mapBoxCount; i++)
        {
            temcol = i % row;
            if (temcol % row == 0)
            {
                temcol = this.row;
            }
            var v = new Vector3(mapBoxsize / 2 + mapBoxsize * (temcol - 1), 0, mapBoxsize * col - mapBoxsize / 2);
            mapBoxPosList.Add(v);

            needShowMapBoxDic.Add(i, v);

            if (temcol % row == 0)
            {
                col -= 1;
            }
        }

        lastMapCoreIndex = -10;
        // Sizes the tile renderer for this grid before any texture is set.
        map_MultiTexAB.S_Init(node.rowCount, node.colCount, mapBoxsize);

        //删除之前地图贴图
        if (textureDic.Count > 0)
        {
            var values = textureDic.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] != null && values[i].width > 20)
                {
                    try
                    {
                        DestroyImmediate(values[i],true);
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogError("删除地图出错....." + ex.Message);
                    }
                }
            }
            textureDic.Clear();
        }



        CalculateNeedShowMapBox2();
    }

    /// <summary>
    /// Finds the tile under csTrans, builds the window around it and enables the per-frame updates
    /// in LateUpdate.
    /// </summary>
    private void CalculateNeedShowMapBox2()
    {
        var coreIndex0 = GetMapTexCoreIndex(csTrans);

        SetMapBox2(coreIndex0);
        isInit = false;
    }
    /// <summary>
    /// Collects a 5x5 block of indices centred on index. With row 10 and index 55, index1 is 33 and
    /// the rows are 33-37, 43-47, 53-57, 63-67 and 73-77.
    /// </summary>
    public void StartCaluBox(int index)
    {
        createInt.Clear();
        int index1 = index - this.row * 2 - 2;
        int index2 = -1;
        index2 = index1;
        for (int i = 0; i < 5; i++)
        {
            index2 = index1 + this.row * i;
            createInt.Add(index2);
            for (int j = 0; j < 4; j++)
            {
                index2++;
                createInt.Add(index2);
            }
        }
    }

    /// <summary>
    /// Fills texture2Ds for the 24-tile window around the core. Cached textures are reused,
    /// blacklisted tiles get the black texture, and missing tiles show defaultTex while downloads
    /// are started; textures outside the window are then evicted.
    /// </summary>
    void SetMapBox2(int coreIndex0)
    {
        if (isSuperMap || lastMapCoreIndex == coreIndex0)
        {
            return;
        }
        
        int coreX, coreY;
        var arys = GetMapTexArray(coreIndex0, out coreX, out coreY);

        int downloadTimes = 0;
        for (int i = 0; i < arys.Length; i++)
        {
            // Tile keys are 1-based, so index 260 is key 261, matching the asset name <res>_261.
            int key = arys[i] + 1;
            Texture2D tempMapAB = blackTex;
            if (!textureDic.ContainsKey(key))
            {
                if (!blackBlocks.Contains(key))
                {
                    string rn = resName.ToLower();
                    string assetName = rn + "_" + key;
                    byte[] retBytes = ResourceManager.ReadFileFromCachePath(rn + "/" + assetName);

                    if (retBytes == null)
                    {
                        tempMapAB = defaultTex;
                        // Downloads are staggered by 0.1 s each, so the third missing tile waits
                        // 0.2 s.
                        GameMain.instance.StartCoroutine(downloadMapTexture(rn, assetName, key, downloadTimes * 0.1f));
                        downloadTimes++;
                    }
                    else
                    {
                        var assetBundle = AssetBundle.LoadFromMemory(retBytes);
                        textureDic[key] = assetBundle.LoadAsset<Texture2D>(assetName);
                        tempMapAB = textureDic[key];
                        assetBundle.Unload(false);
                    }
                }

            }
            else
            {
                tempMapAB = textureDic[key];
            }
            texture2Ds[i] = tempMapAB;
        }
        // Eviction works on a copy of the keys, so removing entries inside the loop is allowed.
        if (textureDic.Count > 0)
        {
            var keys = textureDic.Keys.ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                var v = textureDic[keys[i]];
                // Only textures that are not the black or default texture and wider than 20 pixels
                // are destroyed, and only when they are absent from the current window.
                if (v != blackTex && v != defaultTex && v.width>20)
                {
                    bool exist = false;
                    for (int j = 0; j < texture2Ds.Length; j++)
                    {
                        if (texture2Ds[j] == v)
                        {
                            exist = true;
                            break;
                        }
                    }

                    try
                    {
                        if (!exist)
                        {
                            DestroyImmediate(v, true);
                            textureDic.Remove(keys[i]);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogError("销毁地图块出错....." + ex.Message);
                    }
                }
            }
        }

        map_MultiTexAB.S_SetTexture(coreX,coreY, texture2Ds);
    }

    /// <summary>
    /// Waits time seconds, then fetches one tile bundle. On success it stores the texture under
    /// texIndex, refreshes the window through SetMapBox3 and writes the bytes to the cache. A small
    /// or unreadable payload gets exactly one retry; a network error is not retried.
    /// </summary>
    private System.Collections.IEnumerator downloadMapTexture(string mapid, string textureName, int texIndex, float time, int tryCount = 0)
    {
        yield return new WaitForSeconds(time);

        string file = mapid + "/" + textureName ;
        var url = resURL + file;

        using (UnityWebRequest req = UnityWebRequest.Get(url))
        {
            yield return req.SendWebRequest();
            // The map may have changed while waiting; a result for another map is thrown away.
            if (mapid != resName.ToLower())
            {
                Debug.LogFormat("跳转地图后不能再加载地图.....{0}", file);
                yield break;
            }
            if (req.isDone && req.downloadHandler.isDone && !req.isNetworkError && req.error == null)
            {
               
                byte[] retBytes = req.downloadHandler.data;
                // Payloads of 1024 bytes or fewer count as failed.
                if (retBytes.Length > 1024)
                {
                    bool isOK = false;
                    //缓存重复区域的AB
                    try
                    {
                        var cache = AssetBundle.LoadFromMemory(retBytes);
                        Texture2D tempTexture = cache.LoadAsset<Texture2D>(textureName);
                        if (tempTexture == null)
                        {
                            cache.Unload(false);
                            throw new System.Exception("no texture " + textureName);
                        }
                        isOK = true;
                        textureDic[texIndex] = tempTexture;
                        cache.Unload(false);

                        var coreIndex0 = GetMapTexCoreIndex(csTrans);
                        // SetMapBox3 rebuilds the window without starting new downloads and
                        // without the same-core check, so the new tile shows at once.
                        SetMapBox3(coreIndex0);
                        
                        ResourceManager.SaveFileToCachePath(file, retBytes);
                    }
                    catch
                    {
                        if (tryCount > 0)
                        {
                            Debug.LogErrorFormat("map Texture下载出错..........{0}", textureName);
                        }
                    }
                    // Errors are logged only on the retry (tryCount 1), so the first failure stays
                    // silent.
                    if (isOK == false && tryCount == 0)
                    {
                        yield return downloadMapTexture(mapid, textureName, texIndex, time, 1);
                    }
                }
                else if (tryCount == 0)
                {
                    yield return downloadMapTexture(mapid, textureName, texIndex, time, 1);
                }
            }
        }

    }


    //加载小地图
    public IEnumerator downloadMiniMapTexture(string mapid, float time, int tryCount = 0)
    {

        // Minimap counterpart of downloadMapTexture. It checks the map against GameMain.mapRes,
        // sets miniMap, caches the bytes and retries once on failure.
        yield return new WaitForSeconds(time);

        string file = mapid + "/mini_" + mapid;
        var url = resURL + file;

        using (UnityWebRequest req = UnityWebRequest.Get(url))
        {
            yield return req.SendWebRequest();
            if (mapid != GameMain.mapRes.ToLower())
            {
                Debug.LogFormat("跳转地图后不能再加载地图.....{0}", file);
                yield break;
            }
            if (req.isDone && req.downloadHandler.isDone && !req.isNetworkError && req.error == null)
            {
                byte[] retBytes = req.downloadHandler.data;
                if (retBytes.Length > 1024)
                {
                    bool isOK = false;
                    //缓存重复区域的AB
                    try
                    {

                        var cache = AssetBundle.LoadFromMemory(retBytes);
                        Texture2D miniMaptex2 = null;
                        if (cache)
                        {
                            miniMaptex2 = cache.LoadAsset<Texture2D>("mini_" + mapid);
                            cache.Unload(false);
                        }
                        if (miniMaptex2)
                        {
                            miniMap = miniMaptex2;
                            isOK = true;

                            ResourceManager.SaveFileToCachePath(file, retBytes);
                        }
                        else
                        {
                            if (tryCount > 0)
                            {
                                Debug.LogErrorFormat("minimap下载出错..........{0}", file);
                            }
                        }
                    }
                    catch
                    {
                        if (tryCount > 0)
                        {
                            Debug.LogErrorFormat("minimap2下载出错..........{0}", file);
                        }
                    }
                    if (isOK == false && tryCount == 0)
                    {

                        yield return downloadMiniMapTexture(mapid, time, 1);
                    }
                }
                else if (tryCount == 0)
                {
                    yield return downloadMiniMapTexture(mapid, time,1);
                }
            }
        }
    }


    /// <summary>
    /// Rebuilds the walkable area and obstacles: clears obstacles and old polygons, re-adds the
    /// areas, wraps the whole map in a PolygonCollider2D and generates the nav map unless this is a
    /// super map.
    /// </summary>
    void CreateMapPoly()
    {
        PolyNavObstacle.S_Clear();
        //添加行走区域
        if (mapPolyParent == null)
        {
            // Falls back to a scene object found by name when no parent is assigned.
            mapPolyParent = GameObject.Find("MapPolyParent").transform;
        }
        ObjectUtil.DestroyChildrenNow(mapPolyParent);

        //添加障碍区域
        CreatMapPolyArea(mapPolyParent.transform, node.collisionDatas, "collision", true);
        CreatMapPolyArea(mapPolyParent.transform, node.halfTransparentDatas, "halfTransparent", true, true);

        polyCollider = ObjectUtil.AddMissingComponent<PolygonCollider2D>(mapParentPos.gameObject);
        // The walkable rectangle spans (0, 0) to (mapWidth, mapHeight), listed counter-clockwise
        // from the top-right corner.
        polyCollider.points = new Vector2[] { new Vector2(mapWidth, mapHeight), new Vector2(0, mapHeight), new Vector2(0, 0), new Vector2(mapWidth, 0) };
        polyNav = ObjectUtil.AddMissingComponent<PolyNav2D>(mapParentPos.gameObject);
        // Only the layer named player is treated as an obstacle mask.
        polyNav.obstaclesMask = (1 << UnityEngine.LayerMask.NameToLayer("player"));

        for (int i = 0; i < PolyNavObstacle.o_list.Count; i++)
        {
            // Calls OnEnable directly on each obstacle in PolyNavObstacle.o_list before the map is
            // generated.
            PolyNavObstacle.o_list[i].OnEnable();
        }

        if (isSuperMap == false)
        {
            polyNav.GenerateMap(true);
        }

        // Turns the polygon parent 90 degrees about X so its 2D x,y plane lies on the world XZ
        // plane.
        mapPolyParent.transform.eulerAngles = new Vector3(90, 0, 0);
    }

    /// <summary>
    /// Turns each area's point list into a polygon. For half-transparent areas the polygon goes
    /// into every grid cell its bounds cover.
    /// </summary>
    void CreatMapPolyArea(Transform areaParent, List<MapAreaData> mapAreas, string areaName, bool isCollision, bool isHalfTransparent = false)
    {
        if (mapAreas != null && mapAreas.Count > 0)
        {
            for (int i = 0; i < mapAreas.Count; i++)
            {
                MapAreaData areaData = mapAreas[i];

                Vector2[] listPoints = new Vector2[areaData.areaData.Count];
                for (int j = 0; j < areaData.areaData.Count; j++)
                {
                    MapSphereData sphereArea = areaData.areaData[j];
                    listPoints[j] = sphereArea.pointPos;
                }

                if (isHalfTransparent)
                {
                    var polygon = new PolyNav2D.Polygon(listPoints);
                    var bounds = polygon.bounds;
                    var minGridX = (int)(bounds.xMin / gridSize);
                    // Bounds x 12 to 29 and y 5 to 18 give cells x 1 to 3 (30/10) and y 0 to 1,
                    // which is six keys from 1 to 65539.
                    var maxGridX = (int)((bounds.xMax + 1) / gridSize);
                    var minGridY = (int)(bounds.yMin / gridSize);
                    var maxGridY = (int)((bounds.yMax + 1) / gridSize);

                    for (int x = minGridX; x <= maxGridX; ++x)
                    {
                        for (int y = minGridY; y <= maxGridY; ++y)
                        {
                            // x sits in the low 16 bits, so keys stay distinct only for cell
                            // indices from 0 to 65535.
                            var key = y << 16 | x;
                            List<PolyNav2D.Polygon> list;
                            if (!halfTransGrids.TryGetValue(key, out list))
                            {
                                list = new List<PolyNav2D.Polygon>();
                                halfTransGrids[key] = list;
                            }
                            list.Add(polygon);
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Looks up the cells the rect covers, using the same padding and keys as CreatMapPolyArea. It
    /// returns true for the first polygon that lies further up than the rect and overlaps it or
    /// contains its centre.
    /// </summary>
    public bool checkHalfTrans(Rect rect)
    {
        var MinGridX = (int)(rect.xMin / gridSize);
        var maxGridX = (int)((rect.xMax + 1) / gridSize);
        var minGridY = (int)(rect.yMin / gridSize);
        var maxGridY = (int)((rect.yMax + 1) / gridSize);

        for (int x = MinGridX; x <= maxGridX; ++x)
        {
            for (int y = minGridY; y <= maxGridY; ++y)
            {
                var key = y << 16 | x;
                List<PolyNav2D.Polygon> list;
                halfTransGrids.TryGetValue(key, out list);

                if (list != null)
                {
                    for (int i = 0; i < list.Count; ++i)
                    {
                        var polygon = list[i];
                        if (polygon.bounds.yMin < rect.yMin)  //碰撞盒在这个半透多边形的背后才检测
                        {
                            if (polygon.intersects(rect) || polygon.isIn(rect.center))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as checkHalfTrans, with pos as the rect's minimum corner and cell padding of 0.5
    /// instead of 1.
    /// </summary>
    public bool checkHalfTrans2(Vector2 pos, float rw, float rh)
    {
        var rect = new Rect(pos.x, pos.y,rw,rh);
        var MinGridX = (int)(rect.xMin / gridSize);
        var maxGridX = (int)((rect.xMax + .5f) / gridSize);
        var minGridY = (int)(rect.yMin / gridSize);
        var maxGridY = (int)((rect.yMax + .5f) / gridSize);

        for (int x = MinGridX; x <= maxGridX; ++x)
        {
            for (int y = minGridY; y <= maxGridY; ++y)
            {
                var key = y << 16 | x;
                List<PolyNav2D.Polygon> list;
                halfTransGrids.TryGetValue(key, out list);

                if (list != null)
                {
                    for (int i = 0; i < list.Count; ++i)
                    {
                        var polygon = list[i];
                        if (polygon.bounds.yMin < rect.yMin)  //碰撞盒在这个半透多边形的背后才检测
                        {
                            if (polygon.intersects(rect) || polygon.isIn(rect.center))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    #endregion
    /// <summary>
    /// The camera is clamped first, so the tile window below uses the clamped position.
    /// </summary>
    private void LateUpdate()
    {
        if (cameraParent != null)
        {
            cameraParent.transform.position = Singleton<MapUtil>.Instance.CameraPosLimit(minX, maxX, minZ, maxZ);
            csTrans = cameraParent.transform.position;
        }

        if (miniMapParent != null)
        {
            miniMapParent.transform.position = Singleton<MapUtil>.Instance.CameraPosLimit(miniminX, minimaxX, miniminZ, minimaxZ);
        }
        if (!isInit)
        {
            // Runs every frame; SetMapBox2 returns early while the core tile is unchanged.
            CalculateNeedShowMapBox2();
        }

        //调用LUA层的相关LATUPDATE
        if (lateUpdateCallLua)
        {
            // The first frame with lateUpdateCallLua set only caches the Lua function; calls begin
            // on the next frame.
            if (luaLateOverUpdataFun == null)
            {
                if (LuaScriptMgr.Instance != null
                    && LuaScriptMgr.Instance.LuaLateOverUpdate != null)
                {
                    luaLateOverUpdataFun = LuaScriptMgr.Instance.LuaLateOverUpdate;
                }
            }
            else
            {
                luaLateOverUpdataFun.Call();
            }
        }
    }



    /// <summary>
    /// Like SetMapBox2 but with no early return, no downloads and no eviction; missing tiles fall
    /// back to defaultTex.
    /// </summary>
    void SetMapBox3(int coreIndex0)
    {
        int coreX, coreY;
        var arys = GetMapTexArray(coreIndex0, out coreX, out coreY);

        for (int i = 0; i < arys.Length; i++)
        {
            int key = arys[i] + 1;
            Texture2D tempMapAB = blackTex;
            if (!textureDic.ContainsKey(key))
            {

                if (!blackBlocks.Contains(key))
                {
                    string rn = resName.ToLower();
                    string assetName = rn + "_" + key;
                    byte[] retBytes = ResourceManager.ReadFileFromCachePath(rn + "/" + assetName);

                    if (retBytes == null)
                    {
                        tempMapAB = defaultTex;
                    }
                    else
                    {
                        var assetBundle = AssetBundle.LoadFromMemory(retBytes);
                        textureDic[key] = assetBundle.LoadAsset<Texture2D>(assetName);
                        tempMapAB = textureDic[key];
                        assetBundle.Unload(false);
                        UnityEngine.Object.Destroy(assetBundle);
                    }
                }

            }
            else
            {
                tempMapAB = textureDic[key];
            }
            texture2Ds[i] = tempMapAB;
        }
        map_MultiTexAB.S_SetTexture(coreX, coreY, texture2Ds);
    }

    /// <summary>
    /// row holds rowCount after GetMapBoxPosList; col is counted down to zero there.
    /// </summary>
    int row = -1;
    int col = -1;

    /// <summary>
    /// With size 6.6, a 20x20 grid and position x 20, z 30: x = (int)(16.7/6.6) = 2, y = 20 -
    /// (int)(26.7/6.6) - 1 = 15, so the index is 15*20 + 2 = 302. Rows are counted from the top.
    /// </summary>
    int GetMapTexCoreIndex(Vector3 csTrans)
    {
        var x = (int)((csTrans.x - mapBoxsize / 2) / mapBoxsize);
        var y = node.colCount - (int)((csTrans.z - mapBoxsize / 2) / mapBoxsize) - 1;

        return y * node.rowCount + x;
    }

    /// <summary>
    /// Returns 4 rows of 6 indices around the core and records the core in lastMapCoreIndex. Core
    /// 302 in a 20-wide grid gives 260-265, 280-285, 300-305 and 320-325.
    /// </summary>
    int[] GetMapTexArray(int coreIndex0, out int coreX, out int coreY)
    {

        lastMapCoreIndex = coreIndex0;

        int rowCount = node.rowCount;
        int colCount = node.colCount;

        coreX = coreIndex0 % rowCount;
        coreY = coreIndex0 / rowCount;

        // The clamps keep the window inside the grid, since columns run from coreX-2 to coreX+3
        // and rows from coreY-2 to coreY+1. Core 0 becomes (2, 2), so the window starts at index
        // 0.
        if (coreX < 2)
        {
            coreX = 2;
        }
        else if (coreX > rowCount - 4)
        {
            coreX = rowCount - 4;
        }
        if (coreY < 2)
        {
            coreY = 2;
        }
        else if (coreY > colCount - 2)
        {
            coreY = colCount - 2;
        }

        coreIndex0 = coreX + coreY * rowCount;
        int t1 = 0;
        for (int i = -2; i < 2; i++)
        {
            for (int j = -2; j < 4; j++)
            {
                mapTexArray[t1] = j + i * rowCount + coreIndex0;
                t1++;
            }
        }

        return mapTexArray;
    }
    # region Gizmos
    private void OnDrawGizmos()
    {

    }
    #endregion
    #endregion

}
#region 数据解析




/// <summary>
/// One polygon area as an ordered list of points.
/// </summary>
public class MapAreaData
{
    public List<MapSphereData> areaData;
}

public class MapSphereData
{
    public Vector2 pointPos;
    public int pointGroup;
    public int orderIndex;
    public int collisionType;
    /// <summary>
    /// Parameter order differs from field order: group, position, order index, collision id.
    /// </summary>
    public MapSphereData(int group , Vector2 pos , int order , int collisionId)
    {
        this.pointGroup = group;
        this.pointPos = pos;
        this.orderIndex = order;
        this.collisionType = collisionId;
    }
}

/// <summary>
/// Map description with id, name, grid size and collision areas given as plain point lists.
/// </summary>
public class MapServerInfoData
{
    public string mapId;
    public string mapName;
    public int rowCount;
    public int colCount;
    public List<MapServerAreaData> collisionDatas;
}

public class MapServerAreaData
{
    public List<Vector2> areaServerData;
}

#endregion

public class JoyStackccFuzhu : MonoBehaviour
{
    /// <summary>
    /// Moves the element 0.01 further along local z each time it is enabled, so repeated enabling
    /// adds up.
    /// </summary>
    public void OnEnable()
    {
        var tempRectTransform = transform.GetComponent<RectTransform>();
        tempRectTransform.localPosition = tempRectTransform.localPosition + new Vector3(0, 0, 0.01f);
    }
}
