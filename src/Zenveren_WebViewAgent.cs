using System;
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// The in-game web view. S_OpenUrl asks the platform bridge (Java class
    /// com.zenveren.Zenveren_WebViewAgent) to open the page in a screen rectangle; the page's events come
    /// back through Listener to the callback given to S_SetCallback.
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
        private Action<int, string, string, string, string> m_Callback;

        private class Listener : AndroidJavaProxy
        {
            private Zenveren_WebViewAgent m_Agent;
            public Listener(Zenveren_WebViewAgent agent) : base("com.zenveren.Zenveren_WebViewAgent$Listener") { m_Agent = agent; }

            public void onResult(int code, string s1, string s2, string s3, string s4)
            {
                if (m_Agent.m_Callback != null)
                    m_Agent.m_Callback(code, s1, s2, s3, s4);
            }
        }

        public void S_SetCallback(Action<int, string, string, string, string> callback)
        {
            m_Callback = callback;
            m_Bridge.CallStatic("S_SetCallback", new Listener(this));
        }

        public void S_OpenUrl(string url, Rect rect)
        {
            m_Bridge.CallStatic("S_OpenUrl", url, (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
        }
    }
}
