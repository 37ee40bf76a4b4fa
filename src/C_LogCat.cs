using System.IO;
using UnityEngine;

namespace CC_Game.tools
{
    /// <summary>
    /// Log capture: after S_Init every log line of the process is appended to "logcat.txt" in
    /// GameConfig.cachePath, which S_Init starts empty.
    /// </summary>
    public class C_LogCat
    {
        private static C_LogCat instance;
        private string logPath;

        public static C_LogCat GetInstance()
        {
            if (instance == null)
            {
                instance = new C_LogCat();
            }
            return instance;
        }

        public void S_Init()
        {
            logPath = GameConfig.cachePath + "/logcat.txt";
            File.WriteAllText(logPath, "");
            Application.logMessageReceived -= OnLog;
            Application.logMessageReceived += OnLog;
        }

        void OnLog(string condition, string stackTrace, LogType type)
        {
            File.AppendAllText(logPath, type + ": " + condition + "\n");
        }
    }
}
