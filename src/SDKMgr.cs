/*
 * A MonoBehaviour kept as a single instance that links the game to native platform code. Login,
 * pay, role, analytics and update calls go to an SDKBase, which exists only when
 * GameConfig.sdk_umeng is set. Update polls an active DownLoadBigFile, feeds DownloadMgr's
 * progress bar and gives the finished file to the SDK. A chain of OAuth coroutines (exchange,
 * validate, refresh) ends by splitting a token|openid string into GameConfig. Several public
 * methods take one string and parse pipe- or newline-separated text into fields, GameMain flags or
 * Lua events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Networking;

public class SDKMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake after CkeckSDKMgr has destroyed the other instances, so the instance whose
    /// Awake runs last holds the slot.
    /// </summary>
    private static SDKMgr mInstance;

    [NonSerialized]
    public string APP_ID = "YOUR_WECHAT_APP_ID";

    [NonSerialized]
    public string AppSecret = "YOUR_WECHAT_APP_SECRET";

    [NonSerialized]
    public string Partnerid = "YOUR_PARTNER_ID";

    [NonSerialized]
    public string SIGNKEY = "YOUR_SIGN_KEY";

    private SDKBase mSdkApi;
    /// <summary>
    /// Last recorded screen size. Update refreshes it when either dimension moves by more than 2
    /// pixels.
    /// </summary>
    private float screen_lastWidth;
    private float Screen_lastHeight;

    private int isLiuhaiDeviceLastRefreshTime;

    /// <summary>
    /// A multicast delegate. S_SetCallback appends handlers and never replaces earlier ones.
    /// </summary>
    internal Action<int, string, string, string, string> d_callback;

    public string updateUrl;
    /// <summary>
    /// The realtimeSinceStartup value at the last progress report. It limits Update to one report
    /// per real second.
    /// </summary>
    private float printTime;
    /// <summary>
    /// The active download. Update polls it while it is non-null and clears it once state 2 is
    /// reached.
    /// </summary>
    private DownLoadBigFile dbf;

    public bool isLiuhaiDevice;
    public float liuhaiWidth;
    public float toolBar;
    /// <summary>
    /// Screen.orientation stored as an int. Awake sets it, and Update refreshes it only on
    /// isLiuhaiDevice devices.
    /// </summary>
    public int screenOrientation;

    /// <summary>
    /// The "__Internal" library name binds these externs to native functions linked statically into
    /// the player build.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _IosPay(string chargeId, int chargeIndex, string channelCode, string roleId);

    [DllImport("__Internal")]
    private static extern void _IosInitPlayerData(string chargeId, int chargeIndex, string channelCode, string roleId);

    [DllImport("__Internal")]
    private static extern void _RequsetAllPayOrder(string roleId);

    [DllImport("__Internal")]
    private static extern void _DeletePayOrder(string roleId, string payOrder);

    public static SDKMgr Instance => mInstance;

    /// <summary>
    /// CkeckSDKMgr runs before mInstance is assigned, so other instances are already marked for
    /// destruction when this one takes the static slot.
    /// </summary>
    private void Awake()
    {
        CkeckSDKMgr();
        mInstance = this;
        screenOrientation = (int)Screen.orientation;
        // mSdkApi stays null unless GameConfig.sdk_umeng is set. In that case the forwarding
        // methods below only log or do nothing.
        if (GameConfig.sdk_umeng)
        {
            mSdkApi = new SDKForAndroid();
            if (mSdkApi != null)
            {
                mSdkApi.GetVersion();
            }
        }
    }

    private void S_GetIOSLiuhai()
    {
        try
        {
            // A safe area that starts to the right of x=0 sets isLiuhaiDevice. It stores the left
            // inset as liuhaiWidth and the bottom inset as toolBar. For example, safeArea x 132
            // and y 63 gives liuhaiWidth 132 and toolBar 63.
            if (Screen.safeArea.x > 0f)
            {
                isLiuhaiDevice = true;
                liuhaiWidth = Screen.safeArea.x;
                toolBar = Screen.safeArea.y;
            }
            else
            {
                isLiuhaiDevice = false;
            }
        }
        catch (Exception ex)
        {
            Debug.Log("mSdkApi IOS init failed" + ex);
        }
    }

    private void Update()
    {
        if (dbf != null)
        {
            // Progress is reported at most once per real second, and only while dbf.state equals
            // 1.
            if (Time.realtimeSinceStartup - printTime > 1f && dbf.state == 1)
            {
                printTime = Time.realtimeSinceStartup;
                DownloadMgr.Instance.SetDownloadApkProgress(dbf.getCurrentLength(), dbf.GetLength(), dbf.getProcess());
            }
            // At state 2 the bar is forced to 100% and the saved file path goes to the SDK. dbf is
            // then cleared, and return skips this frame's orientation and screen checks.
            if (dbf.state == 2)
            {
                DownloadMgr.Instance.SetDownloadApkProgress(dbf.GetLength(), dbf.GetLength(), 1f);
                Debug.LogWarningFormat("下载完成.____.download finished____{0}", updateUrl);
                if (mSdkApi != null)
                {
                    string saveFile = dbf.saveFile;
                    mSdkApi.UpdateGame(saveFile);
                }
                dbf = null;
                return;
            }
            // Any negative state restarts the download from updateUrl. UpdateGame replaces dbf, so
            // the next frame polls the new instance.
            if (dbf.state < 0)
            {
                Debug.LogErrorFormat("下载更新软件.download dbf.state < 0");
                UpdateGame();
            }
        }
        // Orientation changes go to Lua as event -201 only for isLiuhaiDevice devices.
        if (isLiuhaiDevice && screenOrientation != (int)Screen.orientation)
        {
            screenOrientation = (int)Screen.orientation;
            LuaScriptMgr.SendEventToLua(-201, screenOrientation);
        }
        // There is a 2-pixel tolerance. A width change from 1920 to 1921 is ignored, while 1920 to
        // 1923 updates the stored size.
        if (Math.Abs(screen_lastWidth - Screen.width) > 2f || Math.Abs(Screen_lastHeight - Screen.height) > 2f)
        {
            screen_lastWidth = Screen.width;
            Screen_lastHeight = Screen.height;
        }
    }

    /// <summary>
    /// Because += appends, registering the same handler twice makes it run twice.
    /// </summary>
    public void S_SetCallback(Action<int, string, string, string, string> d_callback)
    {
        this.d_callback += d_callback;
    }

    private void QuitGame()
    {
        Application.Quit();
    }

    private void CkeckSDKMgr()
    {
        // Destroys the whole GameObject of every other SDKMgr, with any other components it
        // carries. Destroy is deferred until the end of the frame.
        SDKMgr[] mgrs = UnityEngine.Object.FindObjectsOfType<SDKMgr>();
        for (int i = 0; i < mgrs.Length; i++)
        {
            if (mgrs[i] != this)
            {
                UnityEngine.Object.Destroy(mgrs[i].gameObject);
            }
        }
    }

    /// <summary>
    /// This method and the forwarding methods after it check mSdkApi first, so without an SDK each
    /// call does nothing beyond logging.
    /// </summary>
    public void Login()
    {
        Debug.Log("Start SDKMgr WeiXin Login");
        if (mSdkApi != null)
        {
            Debug.Log("Start SDK WeiXin Login");
            mSdkApi.Login();
        }
    }

    public void LogOut()
    {
        Debug.Log("Start SDKMgr  LogOut");
        if (mSdkApi != null)
        {
            Debug.Log("Start SDK  LogOut");
            mSdkApi.LogOut();
        }
    }

    public void QGRoleInfo(string roleId, string roleLevel, string roleName, string serverName, string vipLevel)
    {
        Debug.Log("Start SDKMgr  QGRoleInfo");
        if (mSdkApi != null)
        {
            Debug.Log(string.Format("SDKMgr QGRoleInfo  roleId ={0},roleLevel={1},roleName={2},serverName={3},vipLevel={4}", roleId, roleLevel, roleName, serverName, vipLevel));
            mSdkApi.QGRoleInfo(roleId, roleLevel, roleName, serverName, vipLevel);
        }
    }

    public void QGOrderInfo(string orderSubject, string orderId, string extra_paras, double amount, string callbackUrl, string goodsId)
    {
        Debug.Log("Start SDKMgr  QGOrderInfo");
        if (mSdkApi != null)
        {
            Debug.Log(string.Format("SDKMgr  QGOrderInfo  orderSubject={0},orderId={1},extra_paras={2},amount={3},callbackUrl={4},goodsId={5}", orderSubject, orderId, extra_paras, amount, callbackUrl, goodsId));
            mSdkApi.QGOrderInfo(orderSubject, orderId, extra_paras, amount, callbackUrl, goodsId);
        }
    }

    public void CreteRoleFinish(string roleId)
    {
        if (mSdkApi != null)
        {
            mSdkApi.CreteRoleFinish(roleId);
        }
    }

    public void GetVersion()
    {
        if (mSdkApi != null)
        {
            mSdkApi.GetVersion();
        }
    }

    public void StartUpdateGame(string url)
    {
        // The url is stored even when it is empty, and IOSDownload later reads it. A download
        // starts only for a non-empty url.
        updateUrl = url;
        if (!string.IsNullOrEmpty(updateUrl))
        {
            UpdateGame();
        }
    }

    /// <summary>
    /// Each call creates a new DownLoadBigFile that saves into GameConfig.cachePath and starts it.
    /// It then resets the progress timer and calls Show so the progress panel is built if needed.
    /// </summary>
    public void UpdateGame()
    {
        if (!string.IsNullOrEmpty(updateUrl))
        {
            dbf = new DownLoadBigFile(updateUrl, GameConfig.cachePath);
            if (dbf != null)
            {
                dbf.start(null);
                printTime = Time.realtimeSinceStartup;
                DownloadMgr.Instance.Show();
            }
        }
    }

    public void IOSDownload()
    {
        if (mSdkApi != null)
        {
            // Passes the stored url to the SDK's UpdateGame, whereas Update passes a downloaded
            // file path.
            mSdkApi.UpdateGame(updateUrl);
        }
    }

    public void Pay(string prepayId, string nonceStr, string sign)
    {
        if (mSdkApi != null)
        {
            mSdkApi.Pay(prepayId, nonceStr, sign);
        }
    }

    public void ZhiFuBaoPay(string orderInfo)
    {
        if (mSdkApi != null)
        {
            mSdkApi.ZhiFuBaoPay(orderInfo);
        }
    }

    public void OnProfileSignIn(string provider, string userId)
    {
        if (mSdkApi != null)
        {
            mSdkApi.OnProfileSignIn(provider, userId);
        }
    }

    public void OnProfileSignOff()
    {
        if (mSdkApi != null)
        {
            mSdkApi.OnProfileSignOff();
        }
    }

    public void UmengPay(double money, double diamond)
    {
        if (mSdkApi != null)
        {
            mSdkApi.UmengPay(money, diamond);
        }
    }

    /// <summary>
    /// Expects "token|openid". For example, "abc|o123" sets userTocken to "abc" and openId to
    /// "o123". An empty or null string changes nothing.
    /// </summary>
    public void LoginSuccessCallBack(string tockenandopenid)
    {
        if (!string.IsNullOrEmpty(tockenandopenid))
        {
            string[] parts = tockenandopenid.Split('|');
            GameConfig.userTocken = parts[0];
            GameConfig.openId = parts[1];
            Debug.Log("Unity 登录成功.LoginSuccessCallBack  userTocken == " + parts[0] + "           openId==" + parts[1]);
        }
    }

    public void StartLogin(string code)
    {
        Debug.Log("Unity StartLogin   code == " + code);
        // Starts the coroutine chain: getAccessToken, then InvalidTocken, then getRefreshTocken
        // when needed.
        StartCoroutine(getAccessToken(code));
    }

    public IEnumerator getAccessToken(string code)
    {
        // Builds a GET query with the standard OAuth 2.0 authorization-code exchange parameters.
        string url = GameConfig.wxApi + "/sns/oauth2/access_token?appid=" + APP_ID + "&secret=" + AppSecret + "&code=" + code + "&grant_type=authorization_code";
        Debug.Log("getAccessToken   code == " + code);
        using (UnityWebRequest request = UnityWebRequest.Get(url))
        {
            // The coroutine is suspended until the request completes. The using block disposes the
            // request once the coroutine finishes.
            yield return request.SendWebRequest();
            if (request.error != null)
            {
                Debug.LogErrorFormat(request.error);
            }
            else if (request.responseCode == 200)
            {
                string text = request.downloadHandler.text;
                Debug.Log("getAccessToken   text == " + text);
                Dictionary<string, object> dictionary = Jsontext.ReadeData(text) as Dictionary<string, object>;
                string access_token = JsonParseUtil.TryGetString(dictionary, "access_token");
                string refresh_token = JsonParseUtil.TryGetString(dictionary, "refresh_token");
                string openid = JsonParseUtil.TryGetString(dictionary, "openid");
                Debug.Log("getAccessToken   access_token == " + access_token);
                Debug.Log("getAccessToken   refresh_token == " + refresh_token);
                Debug.Log("getAccessToken   openid == " + openid);
                // Passes refresh_token along so that InvalidTocken can fall back to a refresh.
                StartCoroutine(InvalidTocken(access_token, openid, refresh_token));
            }
        }
    }

    public IEnumerator InvalidTocken(string access_token, string openid, string refresh_token)
    {
        string url = GameConfig.wxApi + "/sns/auth?access_token=" + access_token + "&openid=" + openid;
        Debug.Log("InvalidTocken   url == " + url);
        using (UnityWebRequest request = UnityWebRequest.Get(url))
        {
            yield return request.SendWebRequest();
            if (request.error != null)
            {
                Debug.LogError(request.error);
            }
            else if (request.responseCode == 200)
            {
                string text = request.downloadHandler.text;
                Debug.Log("InvalidTocken   text == " + text);
                int errcode = JsonParseUtil.TryGetInt(Jsontext.ReadeData(text) as Dictionary<string, object>, "errcode");
                Debug.Log("微信登录.校验Token.InvalidTocken   errcode == " + errcode);
                // A nonzero errcode switches to getRefreshTocken. Errcode 0 reports
                // access_token|openid through LoginSuccessCallBack.
                if (errcode != 0)
                {
                    StartCoroutine(getRefreshTocken(refresh_token));
                    yield break;
                }
                string tockenandopenid = access_token + "|" + openid;
                LoginSuccessCallBack(tockenandopenid);
            }
        }
    }

    public IEnumerator getRefreshTocken(string refresh_token)
    {
        string url = GameConfig.wxApi + "/sns/oauth2/refresh_token?appid=" + APP_ID + "&grant_type=refresh_token&refresh_token=" + refresh_token;
        Debug.Log("getRefreshTocken   url == " + url);
        using (UnityWebRequest request = UnityWebRequest.Get(url))
        {
            yield return request.SendWebRequest();
            if (request.error != null)
            {
                Debug.LogError(request.error);
            }
            else if (request.responseCode == 200)
            {
                string text = request.downloadHandler.text;
                Debug.Log("getRefreshTocken   text == " + text);
                Dictionary<string, object> dictionary = Jsontext.ReadeData(text) as Dictionary<string, object>;
                string access_token = JsonParseUtil.TryGetString(dictionary, "access_token");
                string new_refresh_token = JsonParseUtil.TryGetString(dictionary, "refresh_token");
                string openid = JsonParseUtil.TryGetString(dictionary, "openid");
                string tockenandopenid = access_token + "|" + openid;
                Debug.Log("getRefreshTocken   access_token == " + access_token);
                Debug.Log("getRefreshTocken   refresh_token == " + new_refresh_token);
                Debug.Log("getRefreshTocken   openid == " + openid);
                Debug.Log("getRefreshTocken   str == " + tockenandopenid);
                // Login succeeds here only when the response holds a non-empty access_token. The
                // new refresh token is only logged and is not kept.
                if (!string.IsNullOrEmpty(access_token))
                {
                    LoginSuccessCallBack(tockenandopenid);
                }
            }
        }
    }

    public void LoginFail(string faidMessage)
    {
    }

    public void GetVersionCallBack(string Version)
    {
        // A null or empty version leaves GameConfig.clientVersion unchanged.
        if (!string.IsNullOrEmpty(Version))
        {
            GameConfig.clientVersion = Version;
            Debug.Log("接收到Java返回的版本号信息   Version == " + Version);
        }
    }

    public void DownloadCallBack(string downloadInfo)
    {
        if (!string.IsNullOrEmpty(downloadInfo))
        {
            string[] parts = downloadInfo.Split('|');
            float.Parse(parts[0]);
            float.Parse(parts[1]);
            float.Parse(parts[2]);
        }
    }

    public void WifiStateCallBack(string wifiInfo)
    {
        if (!string.IsNullOrEmpty(wifiInfo))
        {
            int.Parse(wifiInfo);
        }
    }

    public void BatteryCallBack(string batteryInfo)
    {
        if (!string.IsNullOrEmpty(batteryInfo))
        {
            int.Parse(batteryInfo);
        }
    }

    public void SetPlatformCallBack()
    {
    }

    public void SetOpenLogCallBack()
    {
    }

    public void PayCallBack(string errcode)
    {
        // int.Parse throws on text that is not numeric, before the log line runs.
        int code = int.Parse(errcode);
        Debug.Log("Sdk消息.PayCallBack PAY code = " + errcode);
        switch (code)
        {
            case -2:
                break;
            case -1:
                break;
            case 0:
                break;
        }
    }

    public void NotchCallBack(string deviceInfo)
    {
        // The text is "bool|width". For example, "True|80" sets isLiuhaiDevice to true and
        // liuhaiWidth to 80. Text without "|" clears the flag and keeps the old width.
        if (!string.IsNullOrEmpty(deviceInfo))
        {
            Debug.Log("Unity Receive NotchCallBack :" + deviceInfo);
            if (deviceInfo.Contains("|"))
            {
                string[] parts = deviceInfo.Split('|');
                if (parts.Length != 0)
                {
                    isLiuhaiDevice = bool.Parse(parts[0]);
                    liuhaiWidth = float.Parse(parts[1]);
                }
            }
            else
            {
                isLiuhaiDevice = false;
            }
        }
    }

    public void UMEventReport(string eventId, string eventData)
    {
        if (mSdkApi != null)
        {
            mSdkApi.UMEventReport(eventId, eventData);
        }
    }

    /// <summary>
    /// Maps a permission request code to the action run when that code's result arrives. Entries
    /// are not removed after they run.
    /// </summary>
    public Dictionary<int, Action> onRequestPermissionsResultCallbackDic = new Dictionary<int, Action>();

    public void onRequestPermissionsResult(string requestCode0)
    {
        // -1 marks a parse failure. A request code of -1 is handled the same way and is never
        // dispatched.
        int requestCode = -1;
        try
        {
            // Trim lets padded text such as " 42\n" parse as 42.
            requestCode = int.Parse(requestCode0.Trim());
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("获取权限信息错误....{0}...{1}", ex.Message, ex.StackTrace);
        }
        if (requestCode != -1)
        {
            if (onRequestPermissionsResultCallbackDic.ContainsKey(requestCode))
            {
                try
                {
                    // An exception thrown by the callback is logged and is not rethrown.
                    onRequestPermissionsResultCallbackDic[requestCode]();
                }
                catch (Exception ex)
                {
                    Debug.LogErrorFormat("权限_处理失败....{0}...{1}", ex.Message, ex.StackTrace);
                }
            }
            else
            {
                Debug.LogErrorFormat("获取权限.....没有回调事件..........{0}", requestCode0);
            }
        }
    }

    public void IosPay(string chargeId, int chargeIndex, string channelCode, string roleId)
    {
    }

    public void IosInitPlayerData(string chargeId, int chargeIndex, string channelCode, string roleId)
    {
    }

    /// <summary>
    /// Sends the text to Lua as event -203. Null or empty text sends the event with no argument and
    /// logs an error.
    /// </summary>
    public void IosPayCallback(string callback)
    {
        if (!string.IsNullOrEmpty(callback))
        {
            LuaScriptMgr.SendEventToLua(-203, callback);
            return;
        }
        LuaScriptMgr.SendEventToLua(-203);
        Debug.LogError("dddd IOS IosPayCallback -100");
    }

    public void RequsetAllPayOrder(string roleId)
    {
    }

    /// <summary>
    /// Same pattern as IosPayCallback, using event -205.
    /// </summary>
    public void ReceiveAllPayOrder(string callback)
    {
        if (!string.IsNullOrEmpty(callback))
        {
            LuaScriptMgr.SendEventToLua(-205, callback);
            return;
        }
        LuaScriptMgr.SendEventToLua(-205);
        Debug.LogError("dddd IOS ReceiveAllPayOrder -100");
    }

    public void DeletePayOrder(string roleId, string payOrder)
    {
    }

    /// <summary>
    /// Device identifiers. The setters below store them exactly as received.
    /// </summary>
    public string oaid = "";
    public string imei = "";
    public string userAgent = "";
    public string androidId = "";

    public void SetOaid(string recOaid)
    {
        oaid = recOaid;
    }

    public void SetImei(string recImei)
    {
        imei = recImei;
    }

    public void SetUA(string recUA)
    {
        userAgent = recUA;
    }

    public void SetAndroidId(string recAndroidId)
    {
        androidId = recAndroidId;
    }

    /// <summary>
    /// Static, so the parsed device info is shared across instances and outlives any single SDKMgr.
    /// </summary>
    public static Dictionary<string, string> iosDeviceInfo = new Dictionary<string, string>();
    public static string iosDeviceStr = "";

    public void ReceiveIOSDeviceInfo(string info)
    {
        com.zenveren.common.C_PhotoAlbumActivity.GetInstamce();
        if (!string.IsNullOrEmpty(info))
        {
            try
            {
                // iosDeviceStr is reset first and assigned only after a full parse, so an
                // exception leaves it empty instead of stale.
                iosDeviceStr = "";
                if (iosDeviceInfo == null)
                {
                    iosDeviceInfo = new Dictionary<string, string>();
                }

                iosDeviceInfo.Clear();
                string[] lines = info.Split(new string[] { "\n" }, StringSplitOptions.None);
                for (int i = 0; i < lines.Length; i++)
                {
                    // Lines without "=", or with "=" as the first character (pos 0), are skipped.
                    // Only the first "=" splits a line, so "a=b=c" gives key "a" and value "b=c".
                    int pos = lines[i].IndexOf('=');
                    if (pos > 0)
                    {
                        string key = lines[i].Substring(0, pos);
                        string value = lines[i].Substring(pos + 1, lines[i].Length - pos - 1);
                        Debug.Log("dddd SDKMgr key == " + key + "    value == " + value);
                        // A key that appears again overwrites the earlier value.
                        if (!iosDeviceInfo.ContainsKey(key))
                        {
                            iosDeviceInfo.Add(key, value);
                        }
                        else
                        {
                            iosDeviceInfo[key] = value;
                        }
                    }
                }

                if (iosDeviceInfo != null && iosDeviceInfo.Count > 0)
                {
                    string deviceStr = "";
                    // Every pair ends with "&", the last one included. For example, {a=1, b=2}
                    // gives "a=1&b=2&", in the dictionary's enumeration order.
                    foreach (string key in iosDeviceInfo.Keys)
                    {
                        deviceStr = deviceStr + key + "=" + iosDeviceInfo[key] + "&";
                    }

                    iosDeviceStr = deviceStr;
                }
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("错误...Message=={0}\n...StackTrace=={1}", ex.Message, ex.StackTrace);
            }
        }
        else
        {
            Debug.LogError("dddd SDKMgr ReceiveIOSDeviceInfo iosDeviceStr == null");
        }
    }

    public void SetFromBoxParam(string startupParam)
    {
        if (!string.IsNullOrEmpty(startupParam))
        {
            Debug.LogError("-------YYYYYYY-----SetFromBoxParam：   " + startupParam);
            // Pairs are "|"-separated key=value items with keys matched case-insensitively. For
            // example, "fromBox=true|channel=abc" sets fromBoxStartup to true and boxChannelCode
            // to "abc". A pair with an empty side or extra "=" splits into other than two parts
            // and is ignored.
            string[] pairs = startupParam.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string pair in pairs)
            {
                string[] keyValue = pair.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                if (keyValue.Length == 2 && keyValue[0].ToLower() == "frombox")
                {
                    // Only the exact lowercase value "true" counts as true. For example, "True"
                    // sets false.
                    GameMain.fromBoxStartup = keyValue[1] == "true";
                }
                else if (keyValue.Length == 2 && keyValue[0].ToLower() == "channel")
                {
                    GameMain.boxChannelCode = keyValue[1];
                }
            }

            // Reads the static flag, so a frombox value from an earlier call stays in effect when
            // this text has no frombox pair.
            if (GameMain.fromBoxStartup)
            {
                UserPrefs userPrefs = new UserPrefs("user.data");
                // The channel becomes GameConfig.ChannelNumber and is written to user.data only
                // when a channel is known. Load runs before SetString and Save.
                if (!string.IsNullOrEmpty(GameMain.boxChannelCode))
                {
                    GameConfig.ChannelNumber = GameMain.boxChannelCode;
                    userPrefs.Load();
                    userPrefs.SetString("channelCode", GameConfig.ChannelNumber);
                    userPrefs.Save();
                }
                Debug.LogError("-------YYYYYYY-----SetFromBoxParam() get channelCode:" + userPrefs.GetString("channelCode"));
            }
        }
    }

    private bool isSimulator;

    public void SetIsSimulatorDevice(string s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            // Only the exact string "1" sets true, and any other non-empty value sets false. Null
            // or empty keeps the previous value.
            isSimulator = s.Equals("1");
        }
    }

    public bool IsSimulator()
    {
        return isSimulator;
    }
}
