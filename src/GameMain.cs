/*
 * Boots the client, then passes each frame and each screen tap to the Lua layer. Awake sets the
 * static instance, hooks error reporting, uploads any pending crash report, loads config, and
 * sends a one-time activation hit on first run. Start shows the splash and may resolve a channel
 * code from stored prefs or an IP lookup. It then initialises asset bundles, creates and starts
 * LuaScriptMgr, and loads the start UI. Update, LateUpdate and FixedUpdate forward to LuaScriptMgr
 * whenever it exists. The static Transform and Camera accessors read through instance, so they
 * need Awake to have run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Text;
using UnityEngine.UI;
using System.IO;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using CC_Game.tools;
using DG.Tweening;
using JsonFx.Json;

public class GameMain : MonoBehaviour
{
    [HideInInspector]
    public static string newServerIp;
    [HideInInspector]
    public static int newServerPort;
    private static string[] serverList;
    private int sign;
    private static bool isConnet;
    /// <summary>
    /// When true at Awake, a non-empty boxChannelCode becomes GameConfig.ChannelNumber and is saved
    /// as "channelCode" in user.data.
    /// </summary>
    public static bool fromBoxStartup = false;
    public static string boxChannelCode = "";
    public static float modelDefaultAngle = 52.0f;

    /// <summary>
    /// Computed once at class initialisation from the 52-degree default; assigning
    /// modelDefaultAngle later does not update it.
    /// </summary>
    public static Quaternion sceneObjAngle = Quaternion.Euler(new Vector3(modelDefaultAngle, 0, 0));

    public static StringBuilder serverConsoleText = new StringBuilder();
    public static void appendServerConsoleText(string msg)
    {
        serverConsoleText.AppendLine(msg);
    }
    public static GameMain instance;
    /// <summary>
    /// Refreshed from Time.realtimeSinceStartup at the start of Update, LateUpdate and FixedUpdate,
    /// so readers see the value from the most recent of these callbacks.
    /// </summary>
    public static float realtime;

    public Camera mainCamera;
    public Camera _uiCamera;

    public Camera miniMapCamera;

    public Transform _uiRoot;
   
    public Transform _bloodParent;

    public Transform _dropItemParent;

    /// <summary>
    /// These static accessors dereference instance, which is null until Awake has run.
    /// </summary>
    public static Transform BloodParent
    {
        get
        {
            return instance._bloodParent;
        }
    }

    public static Transform DropItemParent { get { return instance._dropItemParent; } }

    public static Transform uiRoot { get { return instance._uiRoot; } }
   
    public static Camera uiCamera { get { return instance._uiCamera; } }

    public static AudioListener audioListener;

    public static string mapRes;

    private RaycastMgr m_raycastMgr = new RaycastMgr();

    public RaycastMgr GetRaycastMgr()
    {
        return m_raycastMgr;
    }

    /// <summary>
    /// Panels keyed by name. AddPanel fills it, ClearManagerPanel destroys and empties it, and
    /// GetObjByName reads it.
    /// </summary>
    private Dictionary<string, GameObject> m_managerPanel = new Dictionary<string, GameObject>();

    public static Transform roleTrans;

    private FpsCounter fc;

    bool isKMGetChannel = true;  
		
    /// <summary>
    /// Evaluated when the component is constructed; true only for the Windows standalone player.
    /// </summary>
    public bool isPc = Application.platform == RuntimePlatform.WindowsPlayer;

    /// <summary>
    /// Instantiates the splash view, then holds the caller for two seconds of scaled time; the
    /// splash object is not removed here.
    /// </summary>
    IEnumerator WaitSplash()
    {
        LoadView("GameStart/UI_GameSplash");
        yield return new WaitForSeconds(2);
    }

    void Awake()
    {
        instance = this;
        modelDefaultAngle = 52.0f;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Shader.globalMaximumLOD = 300;
        

        // Subscribed before the rest of initialisation so that errors raised later in Awake are
        // also reported.
        Application.logMessageReceived += LogCallback;
        
        CC_Game.tools.C_LogCat.GetInstance().S_Init();
        
        var report = UnityEngine.CrashReport.lastReport;

        // The crash report from an earlier session is deleted only when the upload callback
        // receives a null error, so a failed upload leaves it to be retried on the next launch.
        if (report != null)
        {
            SLog.sendClientLog(report.text, (errMsg) =>
            {
                if (errMsg == null)
                {
                    UnityEngine.CrashReport.RemoveAll();
                }
            });
        }

        // Config must be loaded first because checkUrl, ChannelNumber, cachePath and the server
        // fields below come from it.
        GameConfig.loadConfig();

        StartCoroutine(httpGet(GameConfig.checkUrl));// 临时想用于判断 unity服务器连接

        Debug.LogError("-------YYYYYYY-----GameMain Awake() fromBoxStartup: " + fromBoxStartup+"----："+boxChannelCode);
        if (fromBoxStartup)//登陆器已准备好boxChannelCode
        {
            UserPrefs prefs = new UserPrefs("user.data");
            if(!string.IsNullOrEmpty(boxChannelCode))
            {
                GameConfig.ChannelNumber = boxChannelCode;

                prefs.Load();
                prefs.SetString("channelCode", GameConfig.ChannelNumber);
                prefs.Save();
            }
            // Logs whatever channelCode the prefs hold, even when boxChannelCode was empty and
            // nothing was saved.
            Debug.LogError("-------YYYYYYY-----fromBoxStartup get channelCode:" + prefs.GetString("channelCode"));
        }


        AssetFileManager.InitPathInfo();
        #region 第一次激活
        try
        {
            // The presence of first.txt marks an install as already activated.
            string firstPath = GameConfig.cachePath + "/first.txt";

            if (!File.Exists(firstPath))
            {
                string guid = Guid.NewGuid().ToString();
                int randomNumber = new System.Random().Next(Int32.MaxValue);
                // Appends a lowercase hex random number; for example, 255 gives the suffix "-ff".
                guid += string.Format("-{0:X}", randomNumber).ToLower();
                string url = GameConfig.ccServer + "/hit?type=0&platform=" + GameConfig.Platform + "&clientver=" + GameConfig.clientVersion + 
                    "&guid=" + UnityWebRequest.EscapeURL(guid) + 
                    "&model=" + UnityWebRequest.EscapeURL(GameConfig.getPhoneModel()); // 客户机型号
                if (GameConfig.ChannelNumber != null && GameConfig.ChannelNumber.Length > 0)
                {
                    url += "&channel="+UnityWebRequest.EscapeURL(GameConfig.ChannelNumber);
                }
                StartCoroutine(httpGet(url));
                
                // The marker is written right after the request starts, not after it succeeds, so
                // the activation hit is attempted once per install even if that request fails.
                File.WriteAllText(firstPath, guid);
            }
        }
        catch (Exception e)
        {
            // Any IO or formatting failure is only logged, and startup continues.
            Debug.LogError(e);
        }
        #endregion

        // fc stays null when no FpsCounter is attached; SetFpsEnabled requires one to be present.
        fc = GetComponent<FpsCounter>();
        if (fc)
        {
            fc.enabled = GameConfig.DebugMode;
        }
        Application.targetFrameRate = 60;
        // Requires a scene object named "AudioListener" that carries an AudioListener component.
        audioListener = GameObject.Find("AudioListener").GetComponent<AudioListener>();
    }
    public void SetFpsEnabled(bool isEnabled)
    {
        fc.enabled = isEnabled;
    }
    /// <summary>
    /// Chooses the channel in this order: a non-empty "channelCode" saved in user.data, then an
    /// already set GameConfig.ChannelNumber, then an IP lookup through GetUrlCode. Every branch
    /// eventually runs Start2.
    /// </summary>
    public void GetUrlChannelCode()
    {
        UserPrefs prefs = new UserPrefs("user.data");
        if (prefs.Exist())
        {
            prefs.Load();
            string channelCode = prefs.GetString("channelCode");
            if (!string.IsNullOrEmpty(channelCode))
            {
                GameConfig.ChannelNumber = channelCode;
                StartCoroutine(Start2());
            }
            else//动态修改渠道号方式
            {
                if (string.IsNullOrEmpty(GameConfig.ChannelNumber))
                {
                    StartCoroutine(GetUrlCode(0));
                }
                else
                {
                    StartCoroutine(Start2());
                }

            }
        }
        else//动态修改渠道号方式
        {
            if (string.IsNullOrEmpty(GameConfig.ChannelNumber))
            {
                StartCoroutine(GetUrlCode(0));
            }
            else
            {
                StartCoroutine(Start2());
            }
        }


    }

    /// <summary>
    /// Makes at most three requests, with retryCount 0, 1 and 2. After the third failure it runs
    /// Start2 with the channel unchanged, so startup never stalls on this lookup.
    /// </summary>
    IEnumerator GetUrlCode(int retryCount)
    {
        string url = GameConfig.ccServer + "/ccclient?ip=" + LuaHelper.getIpAddress();

        using (UnityEngine.Networking.UnityWebRequest www = UnityEngine.Networking.UnityWebRequest.Get(url))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                retryCount++;
                if (retryCount < 3)
                {
                    // The retry runs nested inside this coroutine, and the current request is
                    // disposed only after it returns.
                    yield return GetUrlCode(retryCount);
                }
                else
                {
                    yield return Start2();
                }
                yield break;
            }

            if (www.isDone && www.downloadHandler.isDone && string.IsNullOrEmpty(www.error))
            {
                // The body is read as key=value lines, and the first "channel" key wins. For
                // "channel=abc" the saved code is "abc"; for "channel=a=b" only "a" is kept,
                // because of the split on '='.
                string[] arr = www.downloadHandler.text.Split('\n');
                foreach (string s in arr)
                {
                    string[] tmparr = s.Trim().Split('=');
                    if (tmparr.Length > 1 && tmparr[0] == "channel")
                    {
                        UserPrefs prefs = new UserPrefs("user.data");
                        prefs.Load();
                        prefs.SetString("channelCode", tmparr[1]);
                        prefs.Save();
                        GameConfig.ChannelNumber = tmparr[1];
                        Debug.Log("getchannel byip channelcode = " + tmparr[1]);
                        break;
                    }
                }

                // Runs even when no channel line was found, leaving ChannelNumber as it was.
                yield return Start2();
            }
            else
            {
                retryCount++;
                if (retryCount < 3)
                {
                    yield return GetUrlCode(retryCount);
                }
                else
                {
                    yield return Start2();
                }


            }
        }
    }

    static int _lastShowLogFrameCount = -1;
    /// <summary>
    /// Reports only errors and exceptions, at most one per frame, prefixed with the API version. It
    /// uses the current managed stack when Unity supplies no stack trace.
    /// </summary>
    static void LogCallback(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            if (_lastShowLogFrameCount == Time.frameCount) return;

            string msg = "apiversion(" + GameConfig.apiVersion + ")";


            if (string.IsNullOrEmpty(stackTrace))
            {
                msg += string.Format("{0}:{1}\n{2}",type,condition,Environment.StackTrace);
            }
            else
            {
                msg += string.Format("{0}:{1}\n{2}", type, condition, stackTrace);
            }

            // Setting the frame marker drops any further errors raised in this frame, including
            // any that sendClientLog itself logs.
            _lastShowLogFrameCount = Time.frameCount;

            SLog.sendClientLog(msg, null);

            
        }
    }

    
    public IEnumerator Start()
    {
        // The splash is skipped when config "isMidaLin" is "1".
        if (GameConfig.getConfig("isMidaLin") != "1")
        {
           yield return WaitSplash();
        }
        // On the channel path, GetUrlChannelCode takes over and later runs Start2, so this
        // coroutine ends immediately. The other branch runs the same sequence as Start2 inline.
        if (GameConfig.getConfig("iskmgetchannel") == "1")
        {
            GetUrlChannelCode();
        }
        else
        {
            yield return GameStart();

            LuaScriptMgr.create();
            // Waits one frame between creating LuaScriptMgr and starting it.
            yield return 0;
            LuaScriptMgr.Instance.Start();

            yield return 0;
            LoadView("GameStart/UI_GameStart");
        }      

    }

    public IEnumerator Start2()
    {
        yield return GameStart();

        LuaScriptMgr.create();
        yield return 0;
        LuaScriptMgr.Instance.Start();

        yield return 0;
        LoadView("GameStart/UI_GameStart");
    }

    public string _lastViewFile;
    /// <summary>
    /// Loads the prefab from Resources, parents it under uiRoot, and resets its local transform so
    /// that it sits at the root's origin. The path is kept in _lastViewFile.
    /// </summary>
    public void LoadView(string viewFile)
    {
        _lastViewFile = viewFile;
        GameObject assetObject = Resources.Load<GameObject>(viewFile);
        GameObject go = GameObject.Instantiate(assetObject, uiRoot);
        Transform it = go.transform;
        it.localPosition = Vector3.zero;
        it.localRotation = Quaternion.identity;
        it.localScale = Vector3.one;
    }

    IEnumerator GameStart()
    {
        yield return AssetBundleManager.Init();
    }

    /// <summary>
    /// Static entry point for the Lua stage. It needs instance and a LuaScriptMgr that has already
    /// been created and started by Start or Start2.
    /// </summary>
    static public void DoStart()
    {
        instance.StartCoroutine(instance.GameStart2());
    }

    /// <summary>
    /// Waits one frame, tells LuaScriptMgr the bundles are loaded, then calls the Lua global
    /// LuaEntry with the UI root, both cameras and the drop item parent.
    /// </summary>
    public IEnumerator GameStart2()
    {
         
        yield return 0;
        LuaScriptMgr.Instance.OnBundleLoaded();
        LuaScriptMgr.lua.GetFunction("LuaEntry").Call(uiRoot, uiCamera, mainCamera, DropItemParent);
    }

    /// <summary>
    /// Only one message box can exist at a time, and showMessage does nothing while one is open.
    /// Clicking either button destroys it, and Unity's null comparison then lets the next call
    /// build a new box.
    /// </summary>
    static GameObject messageBoxGo;
    static public void showMessage(string text,string btnLabel, string btnLabel2)
    {
        if (messageBoxGo == null)
        {
            messageBoxGo = GameObject.Instantiate(Resources.Load("GameStart/UI_MessageBox") as GameObject, uiRoot);

            Transform go = messageBoxGo.transform;
            {
                go.localPosition = Vector3.zero;
                go.localRotation = Quaternion.identity;
                go.localScale = Vector3.one;
            }
            Transform m_Content_Text = go.Find("m_GO_Go/m_Content_Text"); 
            //按钮1
            Transform okTransform = go.Find("m_GO_Go/Panel/m_Cancel_Btn");
            //按钮2
            Transform cancelTransform = go.Find("m_GO_Go/Panel/m_Ensure_Btn");

            // ok is bound to m_Cancel_Btn and sends event -1000; cancel is bound to m_Ensure_Btn
            // and sends event -1001. A null or empty label hides the matching button.
            GUIButton ok = okTransform.GetComponent<GUIButton>();
            GUIButton cancel = cancelTransform.GetComponent<GUIButton>();

            Text m_Content_Text_Text = m_Content_Text.GetComponent<Text>();
            Text okText = go.Find("m_GO_Go/Panel/m_Cancel_Btn/Text").GetComponent<Text>();
            Text cancelText = go.Find("m_GO_Go/Panel/m_Ensure_Btn/Text").GetComponent<Text>();
            m_Content_Text_Text.text = text;

            //如果有第一个按钮的文字
            if (btnLabel!=null && btnLabel.Length>0)
            {
                ok.gameObject.SetActive(true);
                okText.text = btnLabel;
            }
            else
            {
                ok.gameObject.SetActive(false);
            }

            //如果有第二个按钮的文字
            if (btnLabel2 != null && btnLabel2.Length > 0)
            {
                cancel.gameObject.SetActive(true);
                cancelText.text = btnLabel2;
            }
            else
            {
                cancel.gameObject.SetActive(false);
            }

            ok.onClick.AddListener(delegate () {

                // The event is sent with the box object before DestroyImmediate, so listeners can
                // still read it.
                UI_GameStart.sendEvent(-1000, messageBoxGo);
                GameObject.DestroyImmediate(messageBoxGo);
            });

            cancel.onClick.AddListener(delegate () {

                UI_GameStart.sendEvent(-1001, messageBoxGo);
                GameObject.DestroyImmediate(messageBoxGo);
            });
        }
    }


    /// <summary>
    /// On a request error the same URL is handed to SLog.httpGet; on success the response text is
    /// logged.
    /// </summary>
    public IEnumerator httpGet(string url)
    {
        using (WWW www = new WWW(url))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                yield return SLog.httpGet(url, null);
            }
            else
            {
                SLog.info("51cr ok ret:" + www.text);
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Passing a null obj removes the name and returns false. Otherwise the object is reparented
    /// under this transform with its local values kept, deactivated, and added or used to replace
    /// the existing entry; the replaced object is not destroyed.
    /// </summary>
    public bool AddPanel(string name, GameObject obj)
    {
        if (obj == null)
        {
            if (m_managerPanel.ContainsKey(name))
            {
                m_managerPanel.Remove(name);
            }
            return false;
        }
        obj.transform.SetParent(this.transform, false);
        obj.SetActive(false);
        if (!m_managerPanel.ContainsKey(name))
        {
            m_managerPanel.Add(name, obj);
            return true;
        }
        else
        {
            m_managerPanel[name] = obj;
            return true;
        }
    }

    public void ClearManagerPanel()
    {
        foreach (KeyValuePair<string, GameObject> itor in m_managerPanel)
        {
            // allowDestroyingAssets is true, so stored asset references are destroyed as well as
            // scene instances.
            UnityEngine.GameObject.DestroyImmediate(itor.Value, true);
        }
        m_managerPanel.Clear();
    }

    public GameObject GetObjByName(string name)
    {
        if (!m_managerPanel.ContainsKey(name))
        {
            return null;
        }
        return m_managerPanel[name];
    }


    /// <summary>
    /// Lua exceptions are caught here and in LateUpdate, so one failing frame does not stop later
    /// frames from being forwarded.
    /// </summary>
    void FixedUpdate()
    {         
        realtime = Time.realtimeSinceStartup;
       
        if (LuaScriptMgr.Instance != null)
        {
            try
            {
                LuaScriptMgr.Instance.FixedUpdate();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e);
            }
        }
    }

    void LateUpdate()
    {
        realtime = Time.realtimeSinceStartup;
        if (LuaScriptMgr.Instance != null)
        {
            try
            {
                LuaScriptMgr.Instance.LateUpdate();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e);
            }
        }
    }

    static string lastError;

    static Transform testMainUI;

    void Update()
    {
        
        realtime = Time.realtimeSinceStartup;
        
        if (LuaScriptMgr.Instance != null)
        {
            try
            {
                LuaScriptMgr.Instance.Update();
            }
            catch (Exception e)
            {
                string msg = e.ToString();
                // An error is passed to LuaError (logged when there is none) only when its text differs
                // from the previous one, so an error that repeats every frame is reported once.
                if (lastError != msg)
                {
                    lastError = msg;
                    if (LuaScriptMgr.LuaError != null) LuaScriptMgr.LuaError.Call(msg);
                    else Debug.LogError(msg);
                }
            }
        }
        
        // Runs even when the Lua update threw.
        updateRay();
    }

    /// <summary>
    /// Acts only when MapCreateMgr exists and a touch has just begun. That means either a single
    /// touch in its Began phase or a second finger that began while the first is held; the touch
    /// that began gives the screen point.
    /// </summary>
    void updateRay()
    {
        if (MapCreateMgr.Instance == null) return;

        if (Input.touchCount == 0) return;

        Vector3 point = Vector3.zero;
        if ((Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began) || (Input.touchCount == 2 && Input.touches[1].phase == TouchPhase.Began))
        {
            if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began)
            {
                point = Input.touches[0].position;
            } else if (Input.touchCount == 2 && Input.touches[1].phase == TouchPhase.Began)
            {
                point = Input.touches[1].position;
            }

            Ray ray = mainCamera.ScreenPointToRay(point);
            RaycastHit[] hitInfos = Physics.RaycastAll(ray);
            // With more than one hit, Lua receives event -31 laid out as [-31, point,
            // transforms...]. Every hit repeats the same UI check on the same point, so either all
            // transforms are added or none are. Slot 1 takes the point of the last hit whose
            // parent is tagged Map, and stays Vector3.zero if there is none.
            if (hitInfos != null && hitInfos.Length > 1)
            {
                List<System.Object> event_info = new List<System.Object>();         
                event_info.Add(-31);
                event_info.Add(Vector3.zero);
                for (int i = 0; i < hitInfos.Length; ++i)
                {
                    if (!IsPointerOverGameObject(point))
                    {
                        event_info.Add(hitInfos[i].transform);
                        if (hitInfos[i].transform.parent && hitInfos[i].transform.parent.tag == "Map")
                        {
                            event_info[1] = hitInfos[i].point;
                        }
                    }             
                }

                LuaScriptMgr.SendEventToLua(event_info.ToArray());
                return;
            }
            // With one hit or none, a single raycast is made. Lua gets event -30 with the
            // transform and hit point when the parent is tagged Map, or the transform alone
            // otherwise. Nothing is sent when UI is in the way.
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo))
            {
                if (!IsPointerOverGameObject(point))
                {
                    if (hitInfo.transform.parent && hitInfo.transform.parent.tag == "Map")
                    {
                      
                        LuaScriptMgr.SendEventToLua(-30, hitInfo.transform, hitInfo.point);
                    }
                    else
                    {                    
                        //非地图
                        LuaScriptMgr.SendEventToLua(-30, hitInfo.transform);
                    }
                }
            }

        } 
    }

    static bool enableHideUI = false;
    static bool showMainUI = true;


    private float recordPauseTime;

    public void OnApplicationPause(bool pause)
    {
        // Pause changes within the first five seconds of scaled time are not forwarded to Lua as
        // event 1230.
        if (Time.time > 5)
        {
            LuaScriptMgr.SendEventToLua(1230, pause);
        }
    }

    /// <summary>
    /// Returns true when a UI hit at the point should block the world tap. Having no hits returns
    /// false. A top hit named UI_DragItem does not block if it is the only hit or the next hit is
    /// tagged Item, Monster, NPC, Map or UI. A single other hit does not block if it is tagged
    /// Item, Monster, NPC or Map. For example, a lone untagged button blocks. EventSystem.current
    /// must exist.
    /// </summary>
    public static bool IsPointerOverGameObject(Vector3 screenPosition)
    {
        //实例化点击事件  
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        //将点击位置的屏幕坐标赋值给点击事件  
        eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);

        List<RaycastResult> results = new List<RaycastResult>();
        //向点击处发射射线  
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        if (results.Count > 0)
        {
            if (results[0].gameObject.name == "UI_DragItem")
            {
                if (results.Count > 1)
                {

                    string tag = results[1].gameObject.tag;
                    if (tag == "Item" || tag == "Monster" || tag == "NPC" || tag == "Map" || tag == "UI")
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else if (results.Count == 1)
            {
                string tag = results[0].gameObject.tag;
                if (tag == "Item" || tag == "Monster" || tag == "NPC" || tag == "Map")
                {
                    return false;
                }
            }
            return true;  //点击到  
        }
        return false;   //未点击到  
    }

    void OnApplicationQuit()
    {
        // The quit handler is called only when Lua has registered LuaApplicationQuit.
        if (LuaScriptMgr.LuaApplicationQuit != null)
        {
            LuaScriptMgr.LuaApplicationQuit.Call();
        }
    }
}
