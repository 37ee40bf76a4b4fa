using System;
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// The object the Java side of an SDK agent answers through UnitySendMessage(name, "OnSDKCallback",
    /// "code|s1|s2|s3|s4"); the answer goes to the agent's callback.
    /// </summary>
    public class SDKAgentReceiver : MonoBehaviour
    {
        public Action<int, string, string, string, string> callback;

        public static SDKAgentReceiver Create(string name, Action<int, string, string, string, string> callback)
        {
            GameObject go = new GameObject(name);
            DontDestroyOnLoad(go);
            SDKAgentReceiver receiver = go.AddComponent<SDKAgentReceiver>();
            receiver.callback = callback;
            return receiver;
        }

        public void OnSDKCallback(string msg)
        {
            string[] s = (msg ?? "").Split('|');
            int code;
            int.TryParse(s[0], out code);
            if (callback != null)
                callback(code, s.Length > 1 ? s[1] : "", s.Length > 2 ? s[2] : "", s.Length > 3 ? s[3] : "", s.Length > 4 ? s[4] : "");
        }
    }
}
