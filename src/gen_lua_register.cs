/*
 * Registers four agent types with a Lua state so scripts can create them, fetch their shared
 * instance and call their methods. Each wrapper's Register builds a table that maps Lua names to
 * static callbacks, plus a table of field getter and setter pairs, and hands both to
 * LuaScriptMgr.RegisterLib together with the C# type. When Lua calls one of those names, the
 * callback reads its arguments straight from the Lua stack, with the object at index 1 and the
 * arguments from index 2 on. It converts each argument to the parameter's C# type, invokes the
 * real method, and returns how many results it pushed. Register must run on a state before any Lua
 * code uses these names.
 */
using System;
using System.Text;
using LuaInterface;

/// <summary>
/// Lua binding for com.zenveren.C_JuLiangSDKAgent; every callback reads arguments by absolute stack
/// index, with the agent as self at index 1.
/// </summary>
public class com_zenveren_C_JuLiangSDKAgentWrap
{
    /// <summary>
    /// Both tables are built fresh on each call and are only used to describe the type to
    /// RegisterLib.
    /// </summary>
    public static void Register(IntPtr L)
	{
		// New and GetClassType sit in the same table as the agent's own methods, so scripts reach
		// construction, type lookup and the calls themselves through one library name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("S_Init", new LuaCSFunction(S_Init)),
			new LuaMethod("S_Register", new LuaCSFunction(S_Register)),
			new LuaMethod("S_Pay", new LuaCSFunction(S_Pay)),
			new LuaMethod("S_Pay2", new LuaCSFunction(S_Pay2)),
			new LuaMethod("S_Login", new LuaCSFunction(S_Login)),
			new LuaMethod("S_PredefinedEvent", new LuaCSFunction(S_PredefinedEvent)),
			new LuaMethod("S_CustomEvent", new LuaCSFunction(S_CustomEvent)),
			new LuaMethod("New", new LuaCSFunction(_Createcom_zenveren_C_JuLiangSDKAgent)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};


		// o_appid is exposed as a getter and setter pair rather than as methods, so Lua can read
		// and assign it with plain field syntax.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("o_appid", get_o_appid, set_o_appid),
		};

		// object is given as the base type, so the library is attached under its own name with no
		// other wrapped class as its parent.
		LuaScriptMgr.RegisterLib(L, "C_JuLiangSDKAgent", typeof(com.zenveren.C_JuLiangSDKAgent), regs, fields, typeof(object));
	}
	
	/// <summary>
	/// The attribute lets Mono ahead-of-time platforms hand this static method to native Lua as a
	/// function pointer; each callback in these wrappers carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_zenveren_C_JuLiangSDKAgent(IntPtr L)
	{
		// New only accepts an empty argument list; a call such as New(x) reaches luaL_error with
		// the full method name instead of building an object.
		if (LuaDLL.lua_gettop(L) == 0)
		{			
			com.zenveren.C_JuLiangSDKAgent obj = new com.zenveren.C_JuLiangSDKAgent();
			// The new instance is left on the Lua stack, and returning 1 tells Lua there is one
			// result; the callbacks for void methods return 0 because they push nothing.
			LuaScriptMgr.PushObject(L, obj);	
			return 1;
		}		
	
		LuaDLL.luaL_error(L, "invalid arguments to method: com.zenveren.C_JuLiangSDKAgent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field set once, so every call pushes the same Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_o_appid(IntPtr L)
	{
		// Index 1 is the receiver of the field access; GetLuaObject returns null when that slot
		// holds no agent object.
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null)
		{
			// The two messages separate the cases: a Lua table as receiver means the member simply
			// isn't there, while anything else, typically nil, is reported as indexing a nil
			// value.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name o_appid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index o_appid on a nil value");
			}
		}		
		LuaScriptMgr.Push(L, obj.o_appid);		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_o_appid(IntPtr L)
	{		
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name o_appid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index o_appid on a nil value");
			}
		}		
		
		// An assignment such as agent.o_appid = v places the receiver, the member key and the
		// value on the stack, so the new string is read from index 3 and the key at index 2 is
		// skipped.
		obj.o_appid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	static Type classType = typeof(com.zenveren.C_JuLiangSDKAgent);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// GetInstance is called without a receiver, so the count must be exactly zero before the
		// shared instance is fetched and pushed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.zenveren.C_JuLiangSDKAgent o = com.zenveren.C_JuLiangSDKAgent.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_Init(IntPtr L)
	{
		// Counts include the receiver: 3 here means the agent plus two strings, as in
		// agent:S_Init(a, b).
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNetObjectSelf checks index 1 against the named type, so a dot call that leaves out
		// the receiver fails at this point instead of shifting every argument by one.
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.S_Init(arg0,arg1);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_Register(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The second argument is read as a Lua boolean at index 3 rather than as a string.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.S_Register(arg0,arg1);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_Pay(IntPtr L)
	{
		// 9 is the receiver plus eight arguments, which are read from indexes 2 through 9 in the
		// order of the method's parameters.
		LuaScriptMgr.CheckArgsCount(L, 9);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		// Lua numbers arrive as double, and the int cast truncates toward zero, so 12.9 becomes 12
		// and -3.5 becomes -3.
		System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.Boolean arg6 = LuaScriptMgr.GetBoolean(L, 8);
		// The last argument is truncated the same way, after the boolean at index 8.
		System.Int32 arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		obj.S_Pay(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_Pay2(IntPtr L)
	{
		// 2 means the agent plus the single string at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.S_Pay2(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_Login(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.S_Login(arg0,arg1);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_PredefinedEvent(IntPtr L)
	{
		// No fixed count is checked here, because the stack size itself decides how many trailing
		// values are collected.
		int count = LuaDLL.lua_gettop(L);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Everything after the receiver and the name is packed into one array: count - 2 values
		// starting at index 3. For agent:S_PredefinedEvent("e", 1, "x") the count is 4 and the
		// array holds two objects; with only the name, the count is 2 and the array is empty.
		System.Object[] objs1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		obj.S_PredefinedEvent(arg0,objs1);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_CustomEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		com.zenveren.C_JuLiangSDKAgent obj = (com.zenveren.C_JuLiangSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_JuLiangSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Indexes 3 and 4 each go through GetArrayString to become a string[]; the count check
		// above requires both to be present.
		System.String[] arg1 = LuaScriptMgr.GetArrayString(L, 3);
		System.String[] arg2 = LuaScriptMgr.GetArrayString(L, 4);
		obj.S_CustomEvent(arg0,arg1,arg2);
		return 0;
	}
}
/// <summary>
/// Lua binding for com.zenveren.C_ReYunAgent; it exposes no fields, so only methods are registered.
/// </summary>
public class com_zenveren_C_ReYunAgentWrap
{
    /// <summary>
    /// The shape matches the other wrappers, but this type has no Lua-visible fields.
    /// </summary>
    public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("Init", new LuaCSFunction(Init)),
			new LuaMethod("SendRegisterFinish", new LuaCSFunction(SendRegisterFinish)),
			new LuaMethod("SendLoginFinish", new LuaCSFunction(SendLoginFinish)),
			new LuaMethod("SendCreateRole", new LuaCSFunction(SendCreateRole)),
			new LuaMethod("SendUpLevel", new LuaCSFunction(SendUpLevel)),
			new LuaMethod("SendPay", new LuaCSFunction(SendPay)),
			new LuaMethod("SendEvent", new LuaCSFunction(SendEvent)),
			new LuaMethod("New", new LuaCSFunction(_Createcom_zenveren_C_ReYunAgent)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};


		// An empty field array is still passed, so RegisterLib is called the same way as for the
		// wrappers that do have fields.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "C_ReYunAgent", typeof(com.zenveren.C_ReYunAgent), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_zenveren_C_ReYunAgent(IntPtr L)
	{
		// The same rule holds as for the other New callbacks: any argument at all ends in a Lua
		// error.
		if (LuaDLL.lua_gettop(L) == 0)
		{			
			com.zenveren.C_ReYunAgent obj = new com.zenveren.C_ReYunAgent();
			LuaScriptMgr.PushObject(L, obj);	
			return 1;
		}		
	
		LuaDLL.luaL_error(L, "invalid arguments to method: com.zenveren.C_ReYunAgent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static Type classType = typeof(com.zenveren.C_ReYunAgent);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.zenveren.C_ReYunAgent o = com.zenveren.C_ReYunAgent.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// 2 is the receiver plus one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Init(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendRegisterFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SendRegisterFinish(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendLoginFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SendLoginFinish(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCreateRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SendCreateRole(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendUpLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		// The level arrives as a Lua number and is truncated to int, so 7.8 becomes 7.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SendUpLevel(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPay(IntPtr L)
	{
		// 4 is the receiver, two strings at indexes 2 and 3, and one number at index 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The double is narrowed to float, so values beyond float precision round; for example,
		// 16777217 arrives as 16777216.
		System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.SendPay(arg0,arg1,arg2);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.zenveren.C_ReYunAgent obj = (com.zenveren.C_ReYunAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.C_ReYunAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SendEvent(arg0,arg1);
		return 0;
	}
}
/// <summary>
/// Lua binding for com.zenveren.Zenveren_WebViewAgent, with the static isUse exposed as a field.
/// </summary>
public class com_zenveren_Zenveren_WebViewAgentWrap
{
    public static void Register(IntPtr L)
	{
		// Apart from construction and type lookup, only the callback setter and the URL opener are
		// exposed.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("S_SetCallback", new LuaCSFunction(S_SetCallback)),
			new LuaMethod("S_OpenUrl", new LuaCSFunction(S_OpenUrl)),
			new LuaMethod("New", new LuaCSFunction(_Createcom_zenveren_Zenveren_WebViewAgent)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};


		// isUse is static on the agent type, so its getter and setter below never look up an
		// instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isUse", get_isUse, set_isUse),
		};

		LuaScriptMgr.RegisterLib(L, "Zenveren_WebViewAgent", typeof(com.zenveren.Zenveren_WebViewAgent), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_zenveren_Zenveren_WebViewAgent(IntPtr L)
	{
		if (LuaDLL.lua_gettop(L) == 0)
		{			
			com.zenveren.Zenveren_WebViewAgent obj = new com.zenveren.Zenveren_WebViewAgent();
			LuaScriptMgr.PushObject(L, obj);	
			return 1;
		}		
	
		LuaDLL.luaL_error(L, "invalid arguments to method: com.zenveren.Zenveren_WebViewAgent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUse(IntPtr L)
	{
		// The stack contents are ignored, so every receiver reads the same shared flag.
		LuaScriptMgr.Push(L, com.zenveren.Zenveren_WebViewAgent.isUse);		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUse(IntPtr L)
	{		
		
		// The value sits at index 3, after the receiver and key, as with o_appid; there is no
		// receiver check because the field is static, so assigning through any instance changes it
		// everywhere.
		com.zenveren.Zenveren_WebViewAgent.isUse = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	static Type classType = typeof(com.zenveren.Zenveren_WebViewAgent);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.zenveren.Zenveren_WebViewAgent o = com.zenveren.Zenveren_WebViewAgent.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_SetCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.Zenveren_WebViewAgent obj = (com.zenveren.Zenveren_WebViewAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.Zenveren_WebViewAgent");
		// Index 2 must hold something GetNetObject can convert to
		// Action<int,string,string,string,string>, and the result is cast to that delegate type.
		System.Action<int,string,string,string,string> arg0 = (System.Action<int,string,string,string,string>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<int,string,string,string,string>));
		obj.S_SetCallback(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_OpenUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.zenveren.Zenveren_WebViewAgent obj = (com.zenveren.Zenveren_WebViewAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.Zenveren_WebViewAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Rect is a struct: GetNetObject returns object, and this cast unboxes it, so index 3 must
		// hold a boxed Rect.
		UnityEngine.Rect arg1 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		obj.S_OpenUrl(arg0,arg1);
		return 0;
	}
}
/// <summary>
/// Lua binding for com.zenveren.xiguSDKAgent, with the static isUse flag and the login and payment
/// calls.
/// </summary>
public class com_zenveren_xiguSDKAgentWrap
{
    /// <summary>
    /// This wrapper registers its own isUse field, separate from the web-view one, alongside the
    /// login, role and payment calls.
    /// </summary>
    public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("S_SetCallback", new LuaCSFunction(S_SetCallback)),
			new LuaMethod("S_login", new LuaCSFunction(S_login)),
			new LuaMethod("S_UploadRole", new LuaCSFunction(S_UploadRole)),
			new LuaMethod("S_AndroidPay", new LuaCSFunction(S_AndroidPay)),
			new LuaMethod("S_IosPay", new LuaCSFunction(S_IosPay)),
			new LuaMethod("S_CancelLogin", new LuaCSFunction(S_CancelLogin)),
			new LuaMethod("New", new LuaCSFunction(_Createcom_zenveren_xiguSDKAgent)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};


		LuaField[] fields = new LuaField[]
		{
			new LuaField("isUse", get_isUse, set_isUse),
		};

		LuaScriptMgr.RegisterLib(L, "xiguSDKAgent", typeof(com.zenveren.xiguSDKAgent), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_zenveren_xiguSDKAgent(IntPtr L)
	{
		if (LuaDLL.lua_gettop(L) == 0)
		{			
			com.zenveren.xiguSDKAgent obj = new com.zenveren.xiguSDKAgent();
			LuaScriptMgr.PushObject(L, obj);	
			return 1;
		}		
	
		LuaDLL.luaL_error(L, "invalid arguments to method: com.zenveren.xiguSDKAgent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUse(IntPtr L)
	{
		LuaScriptMgr.Push(L, com.zenveren.xiguSDKAgent.isUse);		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUse(IntPtr L)
	{		
		
		// This flag is a separate static on its own type, so setting it leaves the web-view
		// agent's isUse untouched.
		com.zenveren.xiguSDKAgent.isUse = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	static Type classType = typeof(com.zenveren.xiguSDKAgent);
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.zenveren.xiguSDKAgent o = com.zenveren.xiguSDKAgent.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_SetCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		System.Action<int,string,string,string,string> arg0 = (System.Action<int,string,string,string,string>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<int,string,string,string,string>));
		obj.S_SetCallback(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_login(IntPtr L)
	{
		// A count of 1 means only the receiver; passing any argument makes the check fail.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		obj.S_login();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_UploadRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		obj.S_UploadRole(arg0,arg1,arg2,arg3,arg4,arg5);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_AndroidPay(IntPtr L)
	{
		// 11 is the receiver plus ten arguments; only the third argument, at index 4, is a number,
		// and all the rest are strings.
		LuaScriptMgr.CheckArgsCount(L, 11);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The number at index 4 is truncated toward zero by the int cast, so 30.5 becomes 30.
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
		System.String arg8 = LuaScriptMgr.GetLuaString(L, 10);
		System.String arg9 = LuaScriptMgr.GetLuaString(L, 11);
		obj.S_AndroidPay(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_IosPay(IntPtr L)
	{
		// The layout matches S_AndroidPay without its last two strings: the receiver plus eight
		// arguments, with the number again at index 4.
		LuaScriptMgr.CheckArgsCount(L, 9);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
		obj.S_IosPay(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_CancelLogin(IntPtr L)
	{
		// Like S_login, this takes only the receiver and forwards the call with no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.zenveren.xiguSDKAgent obj = (com.zenveren.xiguSDKAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.zenveren.xiguSDKAgent");
		obj.S_CancelLogin();
		return 0;
	}
}
