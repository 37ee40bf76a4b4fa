// Stands in for UnityEngine.AndroidJavaObject and AndroidJavaClass, the bridge to the Java side of an
// Android device. There is no Java VM here: each call is logged as "AndroidJava <class>.<member>(args)"
// and answers the default value of its type, or another stand-in object when a Java object is asked for.
// The Java side answers the game by UnityPlayer.UnitySendMessage(object, method, argument); this device
// answers only the calls that Replies names. A pay request is answered unpaid; sign-in is never answered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Java method name -> the UnitySendMessage the device answers it with: object name, method, argument.
        /// </summary>
        public static readonly Dictionary<string, string[]> Replies = new Dictionary<string, string[]>
        {
            { "Pay", new[] { "SDKMgr", "PayCallBack", "-2" } },
            { "ZhiFuBaoPay", new[] { "SDKMgr", "PayCallBack", "-2" } },
            { "S_AndroidPay", new[] { "xiguSDKAgent", "OnSDKCallback", "-2" } },
            { "S_IosPay", new[] { "xiguSDKAgent", "OnSDKCallback", "-2" } },
        };

        private readonly string className;

        public AndroidJavaObject(string className, params object[] args) : this(className)
        {
            Log("<init>", args);
        }

        private AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Log(methodName, args);
            Reply(methodName);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Log(methodName, args);
            Reply(methodName);
            return Answer<ReturnType>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return Call<ReturnType>(methodName, args);
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            Log(fieldName, null);
            return Answer<FieldType>(fieldName);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return Get<FieldType>(fieldName);
        }

        public void Dispose()
        {
        }

        private void Log(string member, object[] args)
        {
            Debug.Log("AndroidJava " + className + "." + member + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
        }

        private T Answer<T>(string member)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(className + "." + member);
            }
            return default(T);
        }

        private static void Reply(string methodName)
        {
            string[] reply;
            if (Replies.TryGetValue(methodName, out reply))
            {
                GameObject target = GameObject.Find(reply[0]);
                if (target != null)
                {
                    target.SendMessage(reply[1], reply[2]);
                }
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, new object[0])
        {
        }
    }
}
