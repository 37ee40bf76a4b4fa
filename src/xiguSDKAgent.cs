/*
 * Wraps the Java class com.zenveren.xiguSDKAgent as a lazily made singleton; each S_ method passes
 * its arguments unchanged to the static Java method of the same name. Results arrive later through
 * one SDKAgentReceiver. The bridge learns that receiver's object name only in S_SetCallback, so
 * S_SetCallback comes before the calls whose answers are wanted.
 */
using System;
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// The xigu channel SDK (login, role upload, payment). Each call goes to the platform bridge
    /// (Java class com.zenveren.xiguSDKAgent); the SDK answers through SDKAgentReceiver to the
    /// callback given to S_SetCallback (login: code and user id, token ...; pay: code and order id ...).
    /// </summary>
    public class xiguSDKAgent
    {
        public static bool isUse = false;

        private static xiguSDKAgent s_Instance;

        public static xiguSDKAgent GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new xiguSDKAgent();
            return s_Instance;
        }

        /// <summary>
        /// Made with the instance, so the first GetInstance call is what looks up the Java class.
        /// </summary>
        private AndroidJavaClass m_Bridge = new AndroidJavaClass("com.zenveren.xiguSDKAgent");
        private SDKAgentReceiver m_Receiver;

        public void S_SetCallback(Action<int, string, string, string, string> callback)
        {
            // A repeat call keeps the same receiver object and only swaps its callback, so the
            // bridge keeps seeing one object name.
            if (m_Receiver == null)
                m_Receiver = SDKAgentReceiver.Create("xiguSDKAgent", callback);
            m_Receiver.callback = callback;
            m_Bridge.CallStatic("S_SetCallback", m_Receiver.name, "OnSDKCallback");
        }

        public void S_login()
        {
            m_Bridge.CallStatic("S_login");
        }

        public void S_UploadRole(string serverId, string serverName, string roleId, string roleName, string roleLevel, string type)
        {
            m_Bridge.CallStatic("S_UploadRole", serverId, serverName, roleId, roleName, roleLevel, type);
        }

        public void S_AndroidPay(string orderId, string productName, int amount, string productId, string serverId, string serverName, string roleId, string roleName, string extra, string notifyUrl)
        {
            m_Bridge.CallStatic("S_AndroidPay", orderId, productName, amount, productId, serverId, serverName, roleId, roleName, extra, notifyUrl);
        }

        /// <summary>
        /// Unlike S_AndroidPay, this one sends no serverName and no notifyUrl.
        /// </summary>
        public void S_IosPay(string orderId, string productName, int amount, string productId, string serverId, string roleId, string roleName, string extra)
        {
            m_Bridge.CallStatic("S_IosPay", orderId, productName, amount, productId, serverId, roleId, roleName, extra);
        }

        public void S_CancelLogin()
        {
            m_Bridge.CallStatic("S_CancelLogin");
        }
    }
}
