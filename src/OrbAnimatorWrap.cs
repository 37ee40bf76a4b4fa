/*
 * Exposes OrbAnimator components to Lua scripts as a library named OrbAnimator, with MonoBehaviour
 * registered as its base type. Register builds a method table and a field table of getter and
 * setter callbacks and passes both to LuaScriptMgr.RegisterLib, which has to run before any script
 * uses the type. Each callback takes the component from stack slot 1, then either pushes one
 * result and returns 1 or writes a member and returns 0. Scripts cannot create instances through
 * New, so a component reaches Lua only by some other path, and __eq compares components with
 * Unity's object equality.
 */
using System;
using LuaInterface;

public class OrbAnimatorWrap
{
	public static void Register(IntPtr L)
	{
		// These are functions on the library table itself: New, GetClassType, and the __eq
		// metamethod that Lua consults when two wrapped values are compared.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateOrbAnimator),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter under the member name scripts use. Multiplier and
		// SurfaceSpeed carry plain numbers, and the four other speeds carry Vector2 values.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Multiplier", get_Multiplier, set_Multiplier),
			new LuaField("Smoke1Speed", get_Smoke1Speed, set_Smoke1Speed),
			new LuaField("Smoke2Speed", get_Smoke2Speed, set_Smoke2Speed),
			new LuaField("Particles1Speed", get_Particles1Speed, set_Particles1Speed),
			new LuaField("Particles2Speed", get_Particles2Speed, set_Particles2Speed),
			new LuaField("SurfaceSpeed", get_SurfaceSpeed, set_SurfaceSpeed),
		};

		// The names in regs and fields become the keys that scripts index. Renaming an entry here
		// changes what scripts see without touching OrbAnimator itself.
		LuaScriptMgr.RegisterLib(L, "OrbAnimator", typeof(OrbAnimator), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOrbAnimator(IntPtr L)
	{
		// Any call to OrbAnimator.New reports a Lua error, whatever arguments it is given.
		LuaDLL.luaL_error(L, "OrbAnimator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the static classType declared at the end of the class as the single return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Multiplier(IntPtr L)
	{
		// Slot 1 holds the value being indexed. A null result is sent to the error branch below
		// instead of being read.
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A table in slot 1 means a plain Lua table was indexed, so the message names an
			// unknown member. Any other value, nil included, gets the nil-index message. Every
			// getter and setter in this class repeats this check.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Multiplier");
			else
				LuaDLL.luaL_error(L, "attempt to index Multiplier on a nil value");
		}

		// Multiplier goes back to Lua as a number. The getters below differ from this one only in
		// the member they read and their error text.
		LuaScriptMgr.Push(L, obj.Multiplier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Smoke1Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Smoke1Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Smoke1Speed on a nil value");
		}

		// The setter assigns this member from GetVector2, so a value read here can be written back
		// through the setter unchanged.
		LuaScriptMgr.Push(L, obj.Smoke1Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Smoke2Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Smoke2Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Smoke2Speed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Smoke2Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Particles1Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Particles1Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Particles1Speed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Particles1Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Particles2Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Particles2Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Particles2Speed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Particles2Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SurfaceSpeed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SurfaceSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index SurfaceSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.SurfaceSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Multiplier(IntPtr L)
	{
		// Setters find the object in slot 1 and the new value in slot 3. Slot 2 is never read.
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Multiplier");
			else
				LuaDLL.luaL_error(L, "attempt to index Multiplier on a nil value");
		}

		// GetNumber yields a double, and the cast narrows it to float. For example, a Lua value of
		// 0.1 is stored as the nearest float, about 0.100000001.
		obj.Multiplier = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Smoke1Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Smoke1Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Smoke1Speed on a nil value");
		}

		// The Vector2 built from slot 3 replaces Smoke1Speed as a whole. Nothing here merges it
		// with the previous value.
		obj.Smoke1Speed = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Smoke2Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Smoke2Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Smoke2Speed on a nil value");
		}

		obj.Smoke2Speed = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Particles1Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Particles1Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Particles1Speed on a nil value");
		}

		obj.Particles1Speed = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Particles2Speed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Particles2Speed");
			else
				LuaDLL.luaL_error(L, "attempt to index Particles2Speed on a nil value");
		}

		obj.Particles2Speed = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SurfaceSpeed(IntPtr L)
	{
		OrbAnimator obj = (OrbAnimator)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SurfaceSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index SurfaceSpeed on a nil value");
		}

		// SurfaceSpeed is narrowed from double to float in the same way as Multiplier.
		obj.SurfaceSpeed = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Exactly two operands are expected before either one is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any operand that is not a UnityEngine.Object into null. So two such
		// values compare equal here.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == treats a destroyed object as null. Two destroyed components
		// therefore compare true even if they were different objects.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType reads this; it is set once when the class is initialised.
	/// </summary>
	static System.Type classType = typeof(OrbAnimator);
}
