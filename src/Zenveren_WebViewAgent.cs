using System;
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// The in-game web view. S_OpenUrl asks the platform bridge (Java class
    /// com.zenveren.Zenveren_WebViewAgent) to open the page in a screen rectangle; the page's events come
    /// back through SDKAgentReceiver to the callback given to S_SetCallback.
    /// </summary>
    public class Zenveren_WebViewAgent
    {
        public static bool isUse = false;

        private static Zenveren_WebViewAgent s_Instance;

        public static Zenveren_WebViewAgent GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new Zenveren_WebViewAgent();
            return s_Instance;
        }

        private AndroidJavaClass m_Bridge = new AndroidJavaClass("com.zenveren.Zenveren_WebViewAgent");
        private SDKAgentReceiver m_Receiver;

        public void S_SetCallback(Action<int, string, string, string, string> callback)
        {
            if (m_Receiver == null)
                m_Receiver = SDKAgentReceiver.Create("Zenveren_WebViewAgent", callback);
            m_Receiver.callback = callback;
            m_Bridge.CallStatic("S_SetCallback", m_Receiver.name, "OnSDKCallback");
        }

        public void S_OpenUrl(string url, Rect rect)
        {
            m_Bridge.CallStatic("S_OpenUrl", url, (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
        }
    }
}
