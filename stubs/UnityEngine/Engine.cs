// Stand-in for Unity's runtime services: Debug, Application, Screen, Input (with the stand-in's own Simulate* hooks
// for tests), SystemInfo, CrashReport, ScreenCapture and the enums and attributes the client uses. Plain stand-in.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian,
		Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish,
		Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static partial class Debug
	{
		public static void Log(object message) => Write(LogType.Log, message);
		/// <summary>
		/// Here and in the other context overloads the context object is ignored, and the text
		/// logged is the same as without it.
		/// </summary>
		public static void Log(object message, Object context) => Write(LogType.Log, message);
		public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
		public static void LogWarning(object message) => Write(LogType.Warning, message);
		public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
		public static void LogWarningFormat(string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
		public static void LogError(object message) => Write(LogType.Error, message);
		public static void LogError(object message, Object context) => Write(LogType.Error, message);
		public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
		public static void LogException(Exception exception) => Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
		public static void LogException(Exception exception, Object context) => LogException(exception);

		/// <summary>
		/// Prints to the console bare for Log and prefixed otherwise, so LogWarning("x") prints
		/// "Warning: x"; listeners get the unprefixed text, and plain logs hand them an empty stack
		/// trace where Unity fills one in.
		/// </summary>
		static void Write(LogType type, object message, string stackTrace = "")
		{
			string text = message?.ToString() ?? "Null";
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Dispatch(text, stackTrace ?? "", type);
		}
	}

	public static partial class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Dispatch(string condition, string stackTrace, LogType type) => logMessageReceived?.Invoke(condition, stackTrace, type);

		/// <summary>The stand-in runs as the PC player; a test may set another platform.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
		/// <summary>Set by the host (and tests) to the Data folder.</summary>
		public static string dataPath { get; set; } = Path.Combine(Environment.CurrentDirectory, "Data");
		/// <summary>
		/// Unlike Unity's per-user folder, this is a subfolder of dataPath, created on each read.
		/// </summary>
		public static string persistentDataPath { get { string p = dataPath + "/Persistent"; Directory.CreateDirectory(p); return p; } }
		public static string version { get; set; } = "1.0.0";
		public static string identifier { get; set; } = "com.game.client";
		public static string productName => "GameClient";
		public static bool isPlaying => true;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = -1;
		public static void Quit() => EngineLoop.Quit();
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
	}

	public static partial class Screen
	{
		/// <summary>
		/// These are settable, unlike Unity's. safeArea keeps its 1280x720 default when width or
		/// height change, where Unity's follows the screen.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static Rect safeArea { get; set; } = new Rect(0, 0, 1280, 720);
	}

	public partial struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static partial class Input
	{
		static Touch[] s_Touches = new Touch[0];
		static readonly HashSet<int> s_Down = new HashSet<int>(), s_Up = new HashSet<int>(), s_Held = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }
		public static int touchCount => s_Touches.Length;
		public static Touch[] touches => (Touch[])s_Touches.Clone();
		public static bool GetMouseButtonDown(int button) => s_Down.Contains(button);

		/// <summary>Stand-in hook: the button goes down at pos for the next frame.</summary>
		public static void SimulateMouseDown(int button, Vector3 pos) { mousePosition = pos; s_Down.Add(button); s_Held.Add(button); }
		/// <summary>Stand-in hook: these touches are seen during the next frame.</summary>
		public static void SimulateTouches(params Touch[] touches) => s_Touches = touches;

		/// <summary>
		/// A simulated press or touch lasts one frame: afterwards touchCount is 0, with no Ended
		/// phase sent.
		/// </summary>
		internal static void EndFrame() { s_Down.Clear(); s_Up.Clear(); s_Touches = new Touch[0]; }
		internal static void Reset() { EndFrame(); s_Held.Clear(); mousePosition = Vector3.zero; }
	}

	public static partial class SystemInfo
	{
		/// <summary>
		/// Fixed answers, not read from the device as in Unity.
		/// </summary>
		public static string deviceModel => "PC";
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static int systemMemorySize => 4096;
	}

	public sealed partial class CrashReport
	{
		static readonly List<CrashReport> s_Reports = new List<CrashReport>();
		public readonly string text;
		public readonly DateTime time;
		/// <summary>
		/// time is when the report was simulated, not the time of a crash.
		/// </summary>
		CrashReport(string text) { this.text = text; time = DateTime.Now; }
		public static CrashReport[] reports => s_Reports.ToArray();
		public static CrashReport lastReport => s_Reports.Count > 0 ? s_Reports[s_Reports.Count - 1] : null;
		public static void RemoveAll() => s_Reports.Clear();
		public void Remove() => s_Reports.Remove(this);
		/// <summary>Stand-in hook: a crash report left by an earlier run.</summary>
		public static void SimulateCrash(string text) => s_Reports.Add(new CrashReport(text));
	}

	public static partial class ScreenCapture
	{
		/// <summary>Writes a blank PNG of the screen's size: the stand-in renders nothing.</summary>
		public static void CaptureScreenshot(string filename)
		{
			// The file is written at once, relative to the working directory, where Unity writes
			// it at the end of the frame.
			try { File.WriteAllBytes(filename, new Texture2D(Screen.width, Screen.height).EncodeToPNG()); }
			catch (IOException e) { Debug.LogError("Failed to store screen shot (" + filename + "): " + e.Message); }
			catch (UnauthorizedAccessException e) { Debug.LogError("Failed to store screen shot (" + filename + "): " + e.Message); }
		}
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
	[AttributeUsage(AttributeTargets.Field)] public class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0, m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}
