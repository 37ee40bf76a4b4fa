using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class GameConfig
{
	public static bool DebugMode = false;

	/// <summary>
	/// Evaluated during static initialisation, so it uses the dataPath resolved for the running
	/// platform. Where dataPath has no branch it is null, and this becomes just "/bytes/".
	/// </summary>
	public static string MapDataPath = dataPath + "/bytes/";
	public static string ServerDataPath = dataPath + "/serverBytes/";
	public const string clientFilesName = "clientFiles.xml";
	public const string versionsFileName = "versions.xml";
	public static bool LocalMode = true;
	public static string ProjName = "GameCQ";
	public static string clientVersion = Application.version;
	public static string ChannelCode = "CCCCCPiP";
	public static string gameVersion = "nil";
	public static string LoginMode;
	public static int userId = 0;
	public static string PlatformID = null;
	public static string Language = "zh_CN";
	public static string juliangSdk_appid = "";

	/// <summary>
	/// Holds every key read from config.txt plus LANG, TimeZone, clientVersion and
	/// bundleIdentifier, which the code adds itself. getConfig reads it and turns a missing key
	/// into an empty string.
	/// </summary>
	private static Dictionary<string, string> config = new Dictionary<string, string>();
	/// <summary>
	/// Looked up by translate; while it is null, every source string comes back unchanged.
	/// </summary>
	static protected Dictionary<string, string> translationTable = null;
	static protected Dictionary<string, string> scriptTexts = new Dictionary<string, string>();

	public static string ChannelNumber {
		get {
			return channelNumber;
		}
		set {
			channelNumber = value;
		}
	}

	public static string ProductName {
		get {
			return productName;
		}
	}

	// 官网是否能输入渠道 0：能输入  1:不能输入
	public static bool CanInputChannel {
		get {
			return canInputChannel;
		}
		set {
			canInputChannel = value;
		}
	}

	public static bool sdk_umeng = true;
	public static bool sdk_bugly = false;
	public static bool sdk_wx = true;
	public static bool Accountlogin = true;
	public static bool Weixinlogin = true;
	public static bool isMiniGame = false;
	public static string openId = "";//外部openId
	public static string userTocken = "";//用户secret
	public static string dispatch = "xxx";
	public static string gateserver = "xxx";
	public static int apiVersion = 37;
	public static string slogon = "LOGO";
	public static string baseUrl = "xxx";
	public static string catrack = "http://203.0.113.10:8923/clientlog";
	// 安装统计与渠道查询服务器 (GameMain: /hit, /ccclient)
	public static string ccServer = "http://203.0.113.10:8924";
	// 微信登录服务 (SDKMgr: /sns/oauth2/access_token, /sns/auth, /sns/oauth2/refresh_token)
	public static string wxApi = "https://api.weixin.qq.com";
	// 启动时的连接检测地址 (GameMain Awake)
	public static string checkUrl = "https://www.51cr.com/d.php?id=6150|2&f=none";
	/// <summary>
	/// In LocalMode the folder is picked by platform on the first call and kept in _luapath for
	/// every later call. Otherwise the path is the cache folder plus "/Lua/", rebuilt each call.
	/// Because loadConfig can change LocalMode, the answer depends on whether it ran first.
	/// </summary>
	public static string GetLuaPath()
	{
		if(LocalMode)
		{
			if (_luapath == null)
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
				{
					_luapath = Application.dataPath + "/Lua/";
				}
				else if (Application.platform == RuntimePlatform.WindowsPlayer)
				{
					_luapath = Application.dataPath + "/Lua/";
                }
				else if(Application.platform==RuntimePlatform.WindowsEditor|| Application.platform == RuntimePlatform.OSXEditor)
				{
					_luapath = Application.dataPath + "/StreamingAssets/Lua/";
                }
				else
				{
					// Any other platform, including the macOS player, gets the persistent data
					// folder root, with no Lua subfolder.
					_luapath = Application.persistentDataPath + "/";
				}
			}
		
			return _luapath;
		}
		return cachePath+"/Lua/";
	}

	private static string _luapath;
	private static string _dataPath;
	private static string _dataPathWWW;
	private static string _cachePath;

	/// <summary>
	/// Both editors report "Windows", so editor runs on macOS resolve as Windows. Unlisted
	/// platforms yield an empty string, which getRawModel then turns into "/" followed by the
	/// model.
	/// </summary>
	public static string Platform {
		get {
			switch (Application.platform) {
			case RuntimePlatform.Android:
				return "Android";
			case RuntimePlatform.IPhonePlayer:
				return "iPhone";
			case RuntimePlatform.WindowsPlayer:
				return "Windows";
			case RuntimePlatform.WindowsEditor:
			case RuntimePlatform.OSXEditor:
				return "Windows";
			default:
				return "";
			}
		}
	}

	/// <summary>
	/// Guarded by inited rather than a null check, so the platform lookup runs once. On platforms
	/// with no branch the result is null.
	/// </summary>
	public static string dataPath {
		get {
			if (!inited) {
				inited = true;
				if (Application.platform == RuntimePlatform.Android) {
					_dataPath = Application.dataPath;
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					_dataPath = Application.dataPath + "/Raw";
				} else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
					_dataPath = Application.dataPath + "/StreamingAssets";
				} else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
					_dataPath = Application.dataPath + "/StreamingAssets";
				}
			}
			return _dataPath;
		}
	}

	public static string dataPathWWW {
		get {
			if (_dataPathWWW == null) {

				if (Application.platform == RuntimePlatform.Android) {
					_dataPathWWW = "jar:file://" + Application.dataPath + "!/assets";
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					_dataPathWWW = "file://" + Application.dataPath + "/Raw";
				} else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor 
					|| Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
					_dataPathWWW = "file://" + Application.dataPath + "/StreamingAssets";
				}
			}
			return _dataPathWWW;
		}
	}

	/// <summary>
	/// Writable folder for downloaded content. On Android, a marker file on external storage
	/// redirects it to that external folder. On Windows it is a Cache folder beside the game's data
	/// folder, created on first use. Unlisted platforms get null.
	/// </summary>
	public static string cachePath {
		get {
			if (_cachePath == null) {

				if (Application.platform == RuntimePlatform.Android) {
					_cachePath = Application.persistentDataPath;
                    if(File.Exists("/mnt/sdcard/mango/mangodebug.txt"))
					{
						_cachePath = "/mnt/sdcard/mango";
					}
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					_cachePath = Application.persistentDataPath;
				} else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
					// GetFullPath collapses the "/..": "C:/Game/Game_Data/../Cache" becomes
					// "C:\Game\Cache".
					_cachePath = Path.GetFullPath(Application.dataPath + "/../Cache");
					if (!Directory.Exists(_cachePath))
						Directory.CreateDirectory(_cachePath);
				} else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
                    _cachePath = Application.persistentDataPath;
                }
			}

			return _cachePath;
		}
	}

	/// <summary>
	/// fillLanguage runs first, so LANG is already present, and since only a key's first occurrence
	/// is stored, a LANG line in the file never replaces it. A failing line, such as a non-numeric
	/// LogPriority, is logged and skipped while the other lines still apply. A missing file only
	/// logs an error and leaves every default in place. The TimeZone, clientVersion and
	/// bundleIdentifier entries are written either way.
	/// </summary>
	public static void loadConfig()
	{
		const string configFile = "/config.txt";

        SLog.info("config.txt path=" + configFile);
		
		//初始化
		fillLanguage();
		
		//读取配置表
		var bytes = ResourceManager.FindResource(configFile);
		if (bytes != null)
		{
			// Windows line endings are normalised before splitting and empty lines are dropped; a
			// lone \r stays inside its line.
			var lines = Encoding.UTF8.GetString(bytes).Replace("\r\n","\n").Split(new string[]{"\n"},StringSplitOptions.RemoveEmptyEntries);
			foreach(var line in lines)
			{
				if(line.StartsWith("#")) continue;
				try{
					//first = character is key, all others are values
					int pos = line.IndexOf('=');
					// Splitting at the first '=' lets values contain '=': "k=a=b" gives key "k"
					// and value "a=b". pos > 0 rejects lines with no '=' and lines starting with
					// '=', so empty keys never occur. Keys and values are not trimmed.
					if(pos > 0)
					{
						string key = line.Substring(0, pos);
						string value = line.Substring(pos+1, line.Length - pos-1);

                        //此处添加一个判断，防止key重复
                        if (!config.ContainsKey(key))
                        {
                            if(key== "isfromgamebox")
                            {
                               SLog.debug("-------------YYYYYYYYYYYY isfromgamebox---isfromgamebox----isfromgamebox");
                            }

                            // Only a key's first occurrence is kept in the dictionary, yet the
                            // switch below runs for every occurrence. For ProjName=A followed by
                            // ProjName=B, getConfig("ProjName") returns "A" while the ProjName
                            // field ends up "B".
                            config.Add(key,value);
                        }
						
						// Keys match case-sensitively; unknown keys only land in the dictionary.
						switch(key)
						{
						case "lang":
							Language = value;
							break;

                        //游戏本身SDK版本号，调用的SDK版本为传来的yunyingSDKType
						case "yunyingSDKType":
							// int.Parse throws on non-numeric text, here and for LogPriority. The
							// catch below logs the error and the field keeps its earlier value.
							yunyingSDKType = int.Parse(value.Trim());
							break;
						case "dispatch":
							dispatch = value;
							break;
						case "slogon":
							slogon = value;
							break;
						case "DebugMode":
							// Switches like this are true only for the exact text "1"; "true",
							// "yes" or "1 " with a trailing space all read as false.
							DebugMode = value.Equals("1");
							break;
						case "ProjName":
							ProjName = value;
							break;
						case "LocalMode":
							LocalMode = value.Equals("1");
							break;
						case "LogPriority":
							SLog.priority = int.Parse(value);
							break;
						case "ChannelCode":
							ChannelCode = value;
							break;
						case "PlatformID":
							PlatformID = value;
							break;
						case "sdk_umeng":
							sdk_umeng = value.Equals("1");
							break;
						case "sdk_bugly":
							sdk_bugly = value.Equals("1");
							break;
						case "sdk_wx":
							sdk_wx = value.Equals("1");
							break;
						case "Accountlogin":
							Accountlogin = value.Equals("1");
							break;
						case "Weixinlogin":
							Weixinlogin = value.Equals("1");
							break;
						case "isMiniGame":
							isMiniGame = value.Equals("1");
							break;
						case "ChannelNumber":
							channelNumber = value;
							break;
						case "ProductName":
							productName = value;
							break;
						case "CanInputChannel":
							// Any value other than exactly "0", for example "1" or " 0", turns
							// this off.
							canInputChannel = value.Equals("0");
							break;
						case "isUseXiGuSDK":
							isUseXiGuSDK = value.Equals("1");
							break;
						case "juliangSdk_appid":
							juliangSdk_appid = value;
                            break;
						case "catrack":
							catrack = value;
							break;
						case "ccServer":
							ccServer = value;
							break;
						case "resURL":
							// These keys set fields on other managers directly, so those classes
							// see the file's values only if loadConfig ran before they read them.
							MapCreateMgr.resURL = value;
							break;
						case "wxApi":
							wxApi = value;
							break;
						case "checkUrl":
							checkUrl = value;
							break;
						case "optUrl_1":
							AssetBundleUpdator.optUrl_1 = value;
							break;
						case "optUrl_2":
							AssetBundleUpdator.optUrl_2 = value;
							break;
						default:
							break;
						}
					}
				}
				catch(Exception e)
				{
					Debug.LogErrorFormat("错误...Message=={0}\n...StackTrace=={1}", e.Message, e.StackTrace);
				}
			}
            SLog.info("load config.txt ok.");
        }
		else
		{
			SLog.error("can not find config.txt");
		}
		DateTime now = DateTime.Now;
		// Only whole hours are kept: UTC+05:30 stores "5" and UTC-03:30 stores "-3".
		TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(now); 
		config["TimeZone"] = utcOffset.Hours.ToString();
		
		// Written after parsing, so these entries reflect the running build whatever config.txt
		// said.
		clientVersion = Application.version;
		config["clientVersion"] = Application.version;
		config["bundleIdentifier"] = Application.identifier;
	}


	/// <summary>
	/// The macOS player and the macOS editor count as Apple here, whereas Platform reports the
	/// macOS editor as "Windows".
	/// </summary>
	static public bool isApplePlatform()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Percent-encodes every byte of the text in Encoding.Default, plain letters included: "Ab"
	/// gives "%41%62". The bytes, and so the result, follow whatever encoding that is on the
	/// running platform.
	/// </summary>
	static public string encodeASCII(string str)
	{
		var tstr = "";
		var bts = System.Text.Encoding.Default.GetBytes(str);
		var l = bts.Length;
		for (var i = 0; i < l; i++)
		{
			tstr += "%";
			var t = bts[i].ToString("X2");
			tstr += t.Substring(t.Length - 2, 2);
		}
		return tstr;
	}
	
	static public string decodeASCII(string str)
	{
		var s = new StringBuilder();
		var length = str.Length;
		var index = 0;
		var nposA = str.IndexOf("\\u", index);
		
		while (nposA != -1)
		{
			string tmp;
			if (nposA > index)
			{
				tmp = str.Substring(index, nposA - index);
				s.Append(tmp);
			}
			
			if(nposA >= length - 5)
			{
				index = nposA;
				break;
			}
			
			var val = StrToInt(str.Substring(nposA, 6));
			var chars = "";
			chars += ((char)val).ToString();
			s.Append(chars);
			
			index = nposA + 6;
			
			nposA = str.IndexOf("\\u", index);
		}
		
		var rlt = str.Substring(index, length - index);
		s.Append(rlt);
		return s.ToString();
	}

	static public int StrToInt(string str)
	{
		var ret = 0;
		if (str != null)
		{
			var isHex = false;
			if (str.Length >= 2)
			{
				var chs = str.ToCharArray();
				var h0 = chs[0];
				var h1 = chs[1];
				if (h0 == '\\')
				{
					if (h1 == 'u' || h1 == 'U')
					{
						isHex = true;
					}
				}
				if (h0 == '0')
				{
					if (h1 == 'x' || h1 == 'X')
					{
						isHex = true;
					}
				}
				
			}
			if (isHex)
			{
				ret = parseInt(str.Substring(2), true);
			}
			else
			{
				ret = parseInt(str, false);
			}
			
		}
		
		return ret;
	}

	/// <summary>
	/// Reads digits from the start and stops quietly at the first character that does not fit: ""
	/// or "abc" give 0, and "-12x" gives -12. Only decimal accepts a leading minus. Hex adds four
	/// bits per digit, so "ff" becomes 255.
	/// </summary>
	static public int parseInt(String str, Boolean hex)
	{
		var chs = str.ToCharArray();
		var v = 0;
		ushort t = 0;
		if (!hex)
		{
			var i = 0;
			var fushu = false;
			if (chs.Length > 0 && chs[0] == '-')
			{
				fushu = true;
				i++;
			}
			while (i < str.Length)
			{
				t = chs[i];
				if (t >= '0' && t <= '9')
				{
					v *= 10;
					v += t - '0';
				}
				else
				{
					break;
				}
				i++;
			}
			if (fushu)
			{
				v = -v;
			}
		}
		else
		{
			for (var i = 0; i < chs.Length; i++)
			{
				t = chs[i];
				if (t >= '0' && t <= '9')
				{
					v <<= 4;
					v |= t - '0';
				}
				else if (t >= 'a' && t <= 'f')
				{
					v <<= 4;
					v |= t - 'a' + 10;
				}
				else if (t >= 'A' && t <= 'F')
				{
					v <<= 4;
					v |= t - 'A' + 10;
				}
				else
				{
					break;
				}
			}
		}
		
		return v;
	}

	static public string getPhoneModel()
	{
		string device = SystemInfo.deviceModel;
		return device;
	}

	//rawModel
	static public string getRawModel()
	{
		return Platform+"/"+getPhoneModel();
	}

	//ChannelCode
	static public string getChannelCode()
	{
		return ChannelCode;
	}

	//RawVersion
	static public string getRawVersion()
	{
		// Joins version, channel code and the local IPv4 address with hyphens. GetIP returns ""
		// when no IPv4 address exists, which leaves a trailing hyphen, and it scans every network
		// interface on each call.
		return clientVersion+"-"+getChannelCode()+"-"+IPManager.GetIP(ADDRESSFAM.IPv4);
	}

	/// <summary>
	/// Stores a locale tag for the device language under LANG, separate from the Language field set
	/// by the file's lang key. Generic Chinese maps to zh_CN; unlisted and unknown languages fall
	/// back to en_US.
	/// </summary>
	static void fillLanguage()
	{
		switch (Application.systemLanguage)
		{
		case SystemLanguage.Afrikaans:
			config["LANG"] = "af_ZA";
			break;
		case SystemLanguage.Arabic:
			config["LANG"] = "ar_SA";
			break;
		case SystemLanguage.Basque:
			config["LANG"] = "eu_ES";
			break;
		case SystemLanguage.Belarusian:
			config["LANG"] = "be_BY";
			break;
		case SystemLanguage.Bulgarian:
			config["LANG"] = "bg_BG";
			break;
		case SystemLanguage.Catalan:
			config["LANG"] = "ca_ES";
			break;
		case SystemLanguage.Chinese:
			config["LANG"] = "zh_CN";
			break;
		case SystemLanguage.Czech:
			config["LANG"] = "cs_CZ";
			break;
		case SystemLanguage.Danish:
			config["LANG"] = "da_DK";
			break;
		case SystemLanguage.Dutch:
			config["LANG"] = "nl_NL";
			break;
		case SystemLanguage.English:
			config["LANG"] = "en_US";
			break;
		case SystemLanguage.Estonian:
			config["LANG"] = "et_EE";
			break;
		case SystemLanguage.Faroese:
			config["LANG"] = "fo_FO";
			break;
		case SystemLanguage.Finnish:
			config["LANG"] = "fi_FI";
			break;
		case SystemLanguage.French:
			config["LANG"] = "fr_FR";
			break;
		case SystemLanguage.German:
			config["LANG"] = "de_DE";
			break;
		case SystemLanguage.Greek:
			config["LANG"] = "el_GR";
			break;
		case SystemLanguage.Hebrew:
			config["LANG"] = "he_IL";
			break;
		case SystemLanguage.Hungarian:
			config["LANG"] = "hu_HU";
			break;
		case SystemLanguage.Icelandic:
			config["LANG"] = "is_IS";
			break;
		case SystemLanguage.Indonesian:
			config["LANG"] = "id_ID";
			break;
		case SystemLanguage.Italian:
			config["LANG"] = "it_IT";
			break;
		case SystemLanguage.Japanese:
			config["LANG"] = "ja_JP";
			break;
		case SystemLanguage.Korean:
			config["LANG"] = "ko_KR";
			break;
		case SystemLanguage.Latvian:
			config["LANG"] = "lv_LV";
			break;
		case SystemLanguage.Lithuanian:
			config["LANG"] = "lt_LT";
			break;
		case SystemLanguage.Norwegian:
			config["LANG"] = "no_NO";
			break;
		case SystemLanguage.Polish:
			config["LANG"] = "pl_PL";
			break;
		case SystemLanguage.Portuguese:
			config["LANG"] = "pt_PT";
			break;
		case SystemLanguage.Romanian:
			config["LANG"] = "ro_RO";
			break;
		case SystemLanguage.Russian:
			config["LANG"] = "ru_RU";
			break;
		case SystemLanguage.SerboCroatian:
			config["LANG"] = "hr_HR";
			break;
		case SystemLanguage.Slovak:
			config["LANG"] = "sk_SK";
			break;
		case SystemLanguage.Slovenian:
			config["LANG"] = "sl_SI";
			break;
		case SystemLanguage.Spanish:
			config["LANG"] = "es_ES";
			break;
		case SystemLanguage.Swedish:
			config["LANG"] = "sv_SE";
			break;
		case SystemLanguage.Thai:
			config["LANG"] = "th_TH";
			break;
		case SystemLanguage.Turkish:
			config["LANG"] = "tr_TR";
			break;
		case SystemLanguage.Ukrainian:
			config["LANG"] = "uk_UA";
			break;
		case SystemLanguage.Vietnamese:
			config["LANG"] = "vi_VN";
			break;
		case SystemLanguage.ChineseSimplified:
			config["LANG"] = "zh_CN";
			break;
		case SystemLanguage.ChineseTraditional:
			config["LANG"] = "zh_TW";
			break;
		case SystemLanguage.Unknown:
		default:
			config["LANG"] = "en_US";
			break;
		}
	}

	#region multilanguage

	#region translate
	/// <summary>
	/// Untranslated text passes through: with no table or no entry, source itself is returned.
	/// </summary>
	static public string translate(string source)
	{
		if(translationTable != null && translationTable.ContainsKey(source))
		{
			return translationTable[source];
		}
		return source;
	}

	#endregion

	#region scriptText
	/// <summary>
	/// Unlike getConfig, a missing key throws KeyNotFoundException instead of returning a default.
	/// </summary>
	static public string getScriptText(string key)
	{
		return scriptTexts[key];
	}
	static public void setScriptText(string key,string value)
	{
		// Overwrites any existing entry for the key.
		scriptTexts[key] = value;
	}
	#endregion
	#endregion

	/// <summary>
	/// Overwrites any entry, including values read from config.txt, but leaves the matching static
	/// fields as they are.
	/// </summary>
	static public void setConfig(string key, string value)
	{
		config[key] = value;
	}

	static public string getConfig(string key)
	{
		// Missing keys return an empty string.
		if(!config.ContainsKey(key)) return "";

		return config[key];
	}
	/// <summary>
	/// 是否接入导导投放的平台强制渠道
	/// </summary>
	public static bool isUseXiGuSDK = false;

	/// <summary>
	/// 是否使用navMesh
	/// </summary>
	public static bool isUseNavMesh = true;
    public static int yunyingSDKType = 0;
    /// <summary>
    /// Set by the first dataPath read so its platform lookup runs once.
    /// </summary>
    private static bool inited = false;
	private static string channelNumber = "";
	private static string productName = "";
	private static bool canInputChannel = true;
}
