/*
 * Exposes the GameMain MonoBehaviour to Lua scripts through LuaInterface. Register builds one
 * table of callable entries and one table of field accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the global name "GameMain". Each callback reads its arguments
 * from the Lua stack by position, forwards them to the matching GameMain member, pushes any result
 * back, and returns how many values it pushed. Instance members take the GameMain object from
 * stack slot 1, while static members ignore it. Setters read the new value from slot 3, following
 * the table, key, value order that Lua passes to an assignment handler.
 */
using System;
using LuaInterface;
using System.Collections.Generic;public class GameMainWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script touches GameMain, because until
	/// RegisterLib completes neither the global name nor any of these callbacks exist in that
	/// state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the key a script uses, and each is paired with the static callback below
		// that does the stack work. The "__eq" entry installs Lua_Eq as the equality metamethod,
		// so == between two GameMain values in Lua runs that callback. "New" maps to
		// _CreateGameMain, which only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("appendServerConsoleText", appendServerConsoleText),
			new LuaMethod("GetRaycastMgr", GetRaycastMgr),
			new LuaMethod("SetFpsEnabled", SetFpsEnabled),
			new LuaMethod("GetUrlChannelCode", GetUrlChannelCode),
			new LuaMethod("Start", Start),
			new LuaMethod("Start2", Start2),
			new LuaMethod("LoadView", LoadView),
			new LuaMethod("DoStart", DoStart),
			new LuaMethod("GameStart2", GameStart2),
			new LuaMethod("showMessage", showMessage),
			new LuaMethod("httpGet", httpGet),
			new LuaMethod("AddPanel", AddPanel),
			new LuaMethod("ClearManagerPanel", ClearManagerPanel),
			new LuaMethod("GetObjByName", GetObjByName),
			new LuaMethod("OnApplicationPause", OnApplicationPause),
			new LuaMethod("IsPointerOverGameObject", IsPointerOverGameObject),
			new LuaMethod("New", _CreateGameMain),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Getter and setter pairs for each exposed field. Static fields and instance fields sit
		// side by side here, and only the accessor bodies show which kind each one is. Entries
		// with a null setter (BloodParent, DropItemParent, uiRoot, uiCamera) are read-only from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("newServerIp", get_newServerIp, set_newServerIp),
			new LuaField("newServerPort", get_newServerPort, set_newServerPort),
			new LuaField("isPc", get_isPc, set_isPc),
			new LuaField("fromBoxStartup", get_fromBoxStartup, set_fromBoxStartup),
			new LuaField("boxChannelCode", get_boxChannelCode, set_boxChannelCode),
			new LuaField("instance", get_instance, set_instance),
			new LuaField("realtime", get_realtime, set_realtime),
			new LuaField("mainCamera", get_mainCamera, set_mainCamera),
			new LuaField("_uiCamera", get__uiCamera, set__uiCamera),
			new LuaField("miniMapCamera", get_miniMapCamera, set_miniMapCamera),
			new LuaField("_uiRoot", get__uiRoot, set__uiRoot),
			new LuaField("_bloodParent", get__bloodParent, set__bloodParent),
			new LuaField("_dropItemParent", get__dropItemParent, set__dropItemParent),
			new LuaField("audioListener", get_audioListener, set_audioListener),
			new LuaField("modelDefaultAngle", get_modelDefaultAngle, set_modelDefaultAngle),
			new LuaField("sceneObjAngle", get_sceneObjAngle, set_sceneObjAngle),
			new LuaField("mapRes", get_mapRes, set_mapRes),
			new LuaField("roleTrans", get_roleTrans, set_roleTrans),
			new LuaField("serverConsoleText", get_serverConsoleText, set_serverConsoleText),
			new LuaField("_lastViewFile", get__lastViewFile, set__lastViewFile),
			new LuaField("BloodParent", get_BloodParent, null),
			new LuaField("DropItemParent", get_DropItemParent, null),
			new LuaField("uiRoot", get_uiRoot, null),
			new LuaField("uiCamera", get_uiCamera, null),
		};

		// Binds the name, the CLR type, both tables and MonoBehaviour as the base type in a single
		// call, so an entry missing from regs or fields is simply not visible to scripts.
		LuaScriptMgr.RegisterLib(L, "GameMain", typeof(GameMain), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Registered as "New". It makes GameMain.New() fail with a Lua error instead of building an
	/// instance, so scripts can only reach objects that already exist, such as the one behind the
	/// instance field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameMain(IntPtr L)
	{
		// luaL_error raises a Lua error and does not come back here, so the return below only
		// satisfies the C# signature.
		LuaDLL.luaL_error(L, "GameMain class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType rather than calling typeof on each call. The
		// return of 1 tells Lua that one value was left on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newServerIp(IntPtr L)
	{
		// Static getters read nothing from the stack: the value comes straight from GameMain, and
		// exactly one value is pushed.
		LuaScriptMgr.Push(L, GameMain.newServerIp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newServerPort(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.newServerPort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPc(IntPtr L)
	{
		// Instance getters expect the GameMain object in slot 1. If it cannot be resolved, a table
		// in that slot means the key is not a known member, and anything else is reported as
		// indexing nil. Either error is raised before obj is dereferenced below.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPc on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isPc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fromBoxStartup(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.fromBoxStartup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_boxChannelCode(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.boxChannelCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realtime(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.realtime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainCamera(IntPtr L)
	{
		// Same self check as get_isPc, with the field name substituted into both error messages.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mainCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__uiCamera(IntPtr L)
	{
		// Same self check pattern. This reads the backing field _uiCamera, whereas the read-only
		// uiCamera entry goes through the static GameMain.uiCamera.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _uiCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _uiCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._uiCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_miniMapCamera(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name miniMapCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index miniMapCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.miniMapCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__uiRoot(IntPtr L)
	{
		// Same self check. This is the instance field _uiRoot, kept separate from the static
		// read-only uiRoot getter further down.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _uiRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _uiRoot on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._uiRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bloodParent(IntPtr L)
	{
		// Same self check, reading the per-object _bloodParent. The static BloodParent getter is a
		// separate entry.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _bloodParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _bloodParent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._bloodParent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__dropItemParent(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _dropItemParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _dropItemParent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._dropItemParent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_audioListener(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.audioListener);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_modelDefaultAngle(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.modelDefaultAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneObjAngle(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.sceneObjAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mapRes(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.mapRes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleTrans(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.roleTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverConsoleText(IntPtr L)
	{
		// The StringBuilder is pushed through PushObject as a .NET object instead of through Push,
		// so scripts receive the object itself rather than a Lua string.
		LuaScriptMgr.PushObject(L, GameMain.serverConsoleText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__lastViewFile(IntPtr L)
	{
		// Same self check as the other instance getters, for _lastViewFile.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lastViewFile");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lastViewFile on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._lastViewFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BloodParent(IntPtr L)
	{
		// Read-only static accessor. Its registration has a null setter, so Lua code can read it
		// but has no setter to assign through.
		LuaScriptMgr.Push(L, GameMain.BloodParent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropItemParent(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.DropItemParent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiRoot(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.uiRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.uiCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newServerIp(IntPtr L)
	{
		// Slot 3 holds the assigned value. Slots 1 and 2 are the target and the key, and a static
		// setter like this one does not need them.
		GameMain.newServerIp = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newServerPort(IntPtr L)
	{
		// Lua numbers arrive as double and the cast truncates toward zero, so a script assigning
		// 8080.7 stores 8080.
		GameMain.newServerPort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPc(IntPtr L)
	{
		// The setter uses the same self check as the getters, so assigning isPc through a nil or
		// unresolved object raises a Lua error rather than writing anything.
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPc on a nil value");
			}
		}

		// Reads the boolean from slot 3, the value side of the assignment, after the target object
		// has been confirmed.
		obj.isPc = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fromBoxStartup(IntPtr L)
	{
		GameMain.fromBoxStartup = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_boxChannelCode(IntPtr L)
	{
		GameMain.boxChannelCode = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		// Replaces the static instance that get_instance returns. The value must resolve to a
		// GameMain Unity object through GetUnityObject.
		GameMain.instance = (GameMain)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameMain));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_realtime(IntPtr L)
	{
		// Narrows the Lua double to float, so precision beyond float range is dropped on
		// assignment.
		GameMain.realtime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainCamera(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainCamera on a nil value");
			}
		}

		// The new camera comes from slot 3 as a UnityEngine.Camera, and it is stored on the object
		// found in slot 1, not on a static field.
		obj.mainCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__uiCamera(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _uiCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _uiCamera on a nil value");
			}
		}

		obj._uiCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_miniMapCamera(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name miniMapCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index miniMapCamera on a nil value");
			}
		}

		obj.miniMapCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__uiRoot(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _uiRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _uiRoot on a nil value");
			}
		}

		// Writes the instance _uiRoot. The static read-only uiRoot entry is not changed by this
		// assignment.
		obj._uiRoot = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bloodParent(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _bloodParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _bloodParent on a nil value");
			}
		}

		obj._bloodParent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__dropItemParent(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _dropItemParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _dropItemParent on a nil value");
			}
		}

		obj._dropItemParent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_audioListener(IntPtr L)
	{
		// Static field, so no self check is needed. The value is converted from slot 3 as an
		// AudioListener.
		GameMain.audioListener = (UnityEngine.AudioListener)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioListener));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_modelDefaultAngle(IntPtr L)
	{
		GameMain.modelDefaultAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneObjAngle(IntPtr L)
	{
		// GetQuaternion turns the Lua value in slot 3 into a UnityEngine.Quaternion before storing
		// it in the static field.
		GameMain.sceneObjAngle = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mapRes(IntPtr L)
	{
		GameMain.mapRes = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleTrans(IntPtr L)
	{
		GameMain.roleTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverConsoleText(IntPtr L)
	{
		// Converts slot 3 with GetNetObject because StringBuilder is a plain .NET type, not a
		// Unity object.
		GameMain.serverConsoleText = (System.Text.StringBuilder)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Text.StringBuilder));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__lastViewFile(IntPtr L)
	{
		GameMain obj = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lastViewFile");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lastViewFile on a nil value");
			}
		}

		// Stores the string from slot 3 on the resolved instance after the usual self check.
		obj._lastViewFile = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int appendServerConsoleText(IntPtr L)
	{
		// Static method, so the single expected argument is the text in slot 1 and no self object
		// is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		GameMain.appendServerConsoleText(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRaycastMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Instance methods are called with colon syntax, so the count of 1 is just the self
		// object, which is resolved from slot 1 as a GameMain.
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		RaycastMgr o = obj.GetRaycastMgr();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFpsEnabled(IntPtr L)
	{
		// Two arguments: self in slot 1 and the flag in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetFpsEnabled(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUrlChannelCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		// Nothing is pushed and 0 is returned, so the Lua call yields no values.
		obj.GetUrlChannelCode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		// The IEnumerator is handed to Lua as it is. Nothing in this callback drives it as a
		// coroutine, so the caller decides whether and how it runs.
		System.Collections.IEnumerator o = obj.Start();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.Collections.IEnumerator o = obj.Start2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The view name is read from slot 2, after the self object in slot 1.
		obj.LoadView(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoStart(IntPtr L)
	{
		// Static and takes no arguments, so the stack must be empty when DoStart is called from
		// Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		 GameMain.DoStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameStart2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.Collections.IEnumerator o = obj.GameStart2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showMessage(IntPtr L)
	{
		// Static with three string arguments in slots 1 to 3, passed to GameMain.showMessage in
		// the same order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		GameMain.showMessage(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpGet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Takes self plus one string and returns the method's IEnumerator unstarted, just as Start
		// and Start2 do.
		System.Collections.IEnumerator o = obj.httpGet(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Count 3 covers self, the panel name in slot 2 and a GameObject in slot 3. The boolean
		// result of AddPanel is pushed back to the caller.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		System.Boolean o = obj.AddPanel(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearManagerPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		obj.ClearManagerPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObjByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Returns the GameObject that GetObjByName produces for the given name. What happens when
		// no object matches is decided inside GameMain.
		UnityEngine.GameObject o = obj.GetObjByName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain obj = (GameMain)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMain");
		// Lets scripts call this Unity message handler directly, passing the pause flag from slot
		// 2.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnApplicationPause(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointerOverGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static, so slot 1 holds the Vector3 argument itself and not a GameMain object.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		System.Boolean o = GameMain.IsPointerOverGameObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null before the
		// comparison below.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which counts a destroyed object as equal to
		// null. A destroyed GameMain compared with nil-like input therefore gives true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Cached type handed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(GameMain);
}
