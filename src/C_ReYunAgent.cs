/*
 * Forwards analytics events to the Java class of the same full name, each method making one static
 * call with the same method name and its arguments unchanged. GetInstance creates the single
 * instance on first use, and the AndroidJavaClass field is created with it; nothing else is kept.
 */
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// ReYun (热云) TrackingIO analytics. Each report goes to the platform bridge (Java class
    /// com.zenveren.C_ReYunAgent).
    /// </summary>
    public class C_ReYunAgent
    {
        private static C_ReYunAgent s_Instance;

        public static C_ReYunAgent GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new C_ReYunAgent();
            return s_Instance;
        }

        private AndroidJavaClass m_Bridge = new AndroidJavaClass("com.zenveren.C_ReYunAgent");

        public void Init(string appKey)
        {
            m_Bridge.CallStatic("Init", appKey);
        }

        public void SendRegisterFinish(string accountId)
        {
            m_Bridge.CallStatic("SendRegisterFinish", accountId);
        }

        public void SendLoginFinish(string accountId)
        {
            m_Bridge.CallStatic("SendLoginFinish", accountId);
        }

        public void SendCreateRole(string roleName)
        {
            m_Bridge.CallStatic("SendCreateRole", roleName);
        }

        public void SendUpLevel(int level)
        {
            m_Bridge.CallStatic("SendUpLevel", level);
        }

        public void SendPay(string transactionId, string paymentType, float amount)
        {
            // The amount crosses as a float, next to the two strings.
            m_Bridge.CallStatic("SendPay", transactionId, paymentType, amount);
        }

        public void SendEvent(string eventName, string value)
        {
            m_Bridge.CallStatic("SendEvent", eventName, value);
        }
    }
}
