using System;
using UnityEngine;

namespace com.zenveren
{
    /// <summary>
    /// The xigu channel SDK (login, role upload, payment). Each call goes to the platform bridge
    /// (Java class com.zenveren.xiguSDKAgent); the SDK's answers come back through Listener to the
    /// callback given to S_SetCallback.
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

        private AndroidJavaClass m_Bridge = new AndroidJavaClass("com.zenveren.xiguSDKAgent");
        private Action<int, string, string, string, string> m_Callback;

        // SDK 回调: code 加四个字符串 (登录: uid、token …; 支付: 订单号 …)
        private class Listener : AndroidJavaProxy
        {
            private xiguSDKAgent m_Agent;
            public Listener(xiguSDKAgent agent) : base("com.zenveren.xiguSDKAgent$Listener") { m_Agent = agent; }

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
