using System;
using System.Collections;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for MonoBehaviour, the base the component wraps register (GameMain, ObjectFactory,
/// OrbAnimator ...): StartCoroutine runs an enumerator handed to Lua, such as FileDialog.GetTuxture's.
/// </summary>
public class UnityEngine_MonoBehaviourWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartCoroutine", StartCoroutine),
		};

		LuaScriptMgr.RegisterLib(L, "MonoBehaviour", typeof(MonoBehaviour), regs, new LuaField[0], typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutine(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MonoBehaviour obj = (MonoBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MonoBehaviour");
		IEnumerator arg0 = (IEnumerator)LuaScriptMgr.GetNetObject(L, 2, typeof(IEnumerator));
		obj.StartCoroutine(arg0);
		return 0;
	}
}
