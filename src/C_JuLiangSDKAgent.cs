/*
 * Forwards conversion reports to the Java class of the same full name, one static call per method,
 * under the same method name and with the arguments unchanged. GetInstance makes the single
 * instance on first use, and the AndroidJavaClass field is created with it. Only S_Init keeps
 * anything, the app id in o_appid.
 */
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// JuLiang (巨量引擎 AppLog) conversion reports. Each report goes to the platform bridge (Java class
    /// com.zenveren.C_JuLiangSDKAgent).
    /// </summary>
    public class C_JuLiangSDKAgent
    {
        private static C_JuLiangSDKAgent s_Instance;

        public static C_JuLiangSDKAgent GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new C_JuLiangSDKAgent();
            return s_Instance;
        }

        /// <summary>
        /// Set only by S_Init to the app id passed there.
        /// </summary>
        public string o_appid;

        private AndroidJavaClass m_Bridge = new AndroidJavaClass("com.zenveren.C_JuLiangSDKAgent");

        public void S_Init(string appid, string channel)
        {
            o_appid = appid;
            m_Bridge.CallStatic("S_Init", appid, channel);
        }

        public void S_Register(string method, bool isSuccess)
        {
            m_Bridge.CallStatic("S_Register", method, isSuccess);
        }

        public void S_Login(string method, bool isSuccess)
        {
            m_Bridge.CallStatic("S_Login", method, isSuccess);
        }

        // 购买上报 (只是统计, 不是支付)
        public void S_Pay(string contentType, string contentName, string contentId, int contentNumber, string paymentChannel, string currency, bool isSuccess, int amount)
        {
            m_Bridge.CallStatic("S_Pay", contentType, contentName, contentId, contentNumber, paymentChannel, currency, isSuccess, amount);
        }

        public void S_Pay2(string amount)
        {
            // Unlike S_Pay, this sends only the amount, and as a string rather than an int.
            m_Bridge.CallStatic("S_Pay2", amount);
        }

        public void S_PredefinedEvent(string eventName, params object[] args)
        {
            // CallStatic packs eventName and args into two arguments, so the Java method receives
            // the string plus the whole args array as one array argument, not the values spread
            // out.
            m_Bridge.CallStatic("S_PredefinedEvent", eventName, args);
        }

        public void S_CustomEvent(string eventName, string[] keys, string[] values)
        {
            // Both arrays go across whole, as two separate arguments.
            m_Bridge.CallStatic("S_CustomEvent", eventName, keys, values);
        }
    }
}
