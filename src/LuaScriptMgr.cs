using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

/// <summary>
/// The binding between the wraps and Lua. A .NET object reaches Lua as a userdata holding a handle into
/// `objects`; the same object always gives the same userdata while Lua holds it. Each registered type has a
/// global class table (methods, New, GetClassType) and a metatable for its instances whose __index looks up
/// methods and field getters along the base chain, and whose __newindex calls the field setters.
/// Vector2/Vector3/Quaternion cross as tables {x=,y=,z=[,w=]}, Color as {r=,g=,b=,a=}; read as any value
/// (GetVarObject), a table {x=,y=} is a Vector2. C# arrays are indexed from 0 in Lua and have Length.
/// </summary>
public class LuaScriptMgr
{
	public static LuaScriptMgr Instance { get; private set; }
	public static LuaState lua;

	// Per state: the objects behind userdata, and the metatables by type (registry references).
	static List<object> objects = new List<object>();
	static Stack<int> freeHandles = new Stack<int>();
	static Dictionary<object, int> objectHandles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
	static Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
	static Dictionary<Type, int> classMetas = new Dictionary<Type, int>();
	static Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
	static HashSet<IntPtr> ourMetas = new HashSet<IntPtr>();
	static int registerRef, objectMetaRef, arrayMetaRef, cacheRef;

	// The class dispatch. Getters are called as g(obj) with obj the instance or the class table; setters as
	// s(obj, key, value); a false setter marks a read-only field.
	const string classBoot = @"
local wrap, gc, tostr, eq, aget, aset, alen = ...
local rawget, rawset, setmetatable, error, pairs, tostring = rawget, rawset, setmetatable, error, pairs, tostring
tostr, eq, aget, aset, alen = wrap(tostr), wrap(eq), wrap(aget), wrap(aset), wrap(alen)
local classes, waiting = {}, {}

local function find(c, k)
	repeat
		local v = rawget(c.T, k)
		if v ~= nil then return v end
		local g = c.G[k]
		if g then return nil, g end
		c = c.base
	until c == nil
end

local function setter(c, k)
	repeat
		local s = c.S[k]
		if s ~= nil then return s end
		c = c.base
	until c == nil
end

local function register(name, id, baseid, regs, G, S)
	local T = rawget(_G, name)
	if T == nil then T = {} rawset(_G, name, T) end
	for k, f in pairs(regs) do rawset(T, k, wrap(f)) end
	for k, f in pairs(G) do G[k] = wrap(f) end
	for k, f in pairs(S) do if f then S[k] = wrap(f) end end
	local c = {T = T, G = G, S = S, base = classes[baseid]}
	classes[id] = c
	for _, ch in pairs(waiting[id] or {}) do ch.base = c end
	waiting[id] = nil
	if baseid and not c.base then
		local w = waiting[baseid] or {}
		waiting[baseid] = w
		w[#w + 1] = c
	end
	local mt = {__gc = gc, __tostring = tostr, __eq = rawget(T, '__eq')}
	mt.__index = function(o, k)
		local v, g = find(c, k)
		if g then return g(o) end
		return v
	end
	mt.__newindex = function(o, k, v)
		local s = setter(c, k)
		if s then return s(o, k, v) end
		if s == false then error('field ' .. tostring(k) .. ' is read-only', 2) end
		error('unknown member name ' .. tostring(k), 2)
	end
	setmetatable(T, {
		__index = function(t, k)
			local v, g = find(c, k)
			if g then return g(t) end
			return v
		end,
		__newindex = function(t, k, v)
			local s = setter(c, k)
			if s then return s(t, k, v) end
			if s == false then error('field ' .. tostring(k) .. ' is read-only', 2) end
			rawset(t, k, v)
		end,
	})
	return mt
end

return register,
	{__gc = gc, __tostring = tostr, __eq = eq},
	{__gc = gc, __tostring = tostr, __eq = eq, __index = aget, __newindex = aset, __len = alen},
	setmetatable({}, {__mode = 'v'})
";

	static readonly LuaCSFunction gcFunction = Collect;
	static readonly LuaCSFunction toStringFunction = ObjectToString;
	static readonly LuaCSFunction eqFunction = ObjectEquals;
	static readonly LuaCSFunction arrayGetFunction = ArrayGet;
	static readonly LuaCSFunction arraySetFunction = ArraySet;
	static readonly LuaCSFunction arrayLenFunction = ArrayLength;

	public static void create()
	{
		LuaError = LuaApplicationQuit = null;
		Instance = new LuaScriptMgr();
	}

	// Made while Lua is calling C# (gm:GetUrlChannelCode() runs GameMain.Start2 at once), the manager closes the
	// running state and makes its own only in Start, once that call has returned.
	LuaScriptMgr()
	{
		if (LuaState.CallDepth == 0)
			NewState();
	}

	bool hasState;

	void NewState()
	{
		hasState = true;
		if (lua != null)
			lua.Close();

		objects = new List<object>();
		freeHandles = new Stack<int>();
		objectHandles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		typeIds = new Dictionary<Type, int>();
		classMetas = new Dictionary<Type, int>();
		metaCache = new Dictionary<Type, int>();
		ourMetas = new HashSet<IntPtr>();

		lua = new LuaState();
		IntPtr L = lua.L;
		lua.PushWrap();
		LuaState.PushCSFunction(L, gcFunction, 2);
		LuaState.PushCSFunction(L, toStringFunction, 2);
		LuaState.PushCSFunction(L, eqFunction, 2);
		LuaState.PushCSFunction(L, arrayGetFunction, 2);
		LuaState.PushCSFunction(L, arraySetFunction, 2);
		LuaState.PushCSFunction(L, arrayLenFunction, 2);
		lua.DoBoot(classBoot, 7, 4);
		cacheRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		ourMetas.Add(LuaDLL.lua_topointer(L, -1));
		arrayMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		ourMetas.Add(LuaDLL.lua_topointer(L, -1));
		objectMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		registerRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
	}

	/// <summary>Registers every wrap (LuaBinder.Bind). Scripts are run later, by OnBundleLoaded.</summary>
	public void Start()
	{
		if (!hasState)
			NewState();
		LuaBinder.Bind(lua.L);
	}

	#region Registration

	static int TypeId(Type t)
	{
		int id;
		if (!typeIds.TryGetValue(t, out id))
		{
			id = typeIds.Count + 1;
			typeIds[t] = id;
		}
		return id;
	}

	/// <summary>Creates the global table libName with regs ("__eq" also becomes the instances' metamethod),
	/// the fields (getter/setter, null setter = read-only) and the metatable of t's instances, chained to
	/// baseType's binding.</summary>
	public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
	{
		int top = LuaDLL.lua_gettop(L);
		LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, registerRef);
		LuaDLL.lua_pushstring(L, libName);
		LuaDLL.lua_pushnumber(L, TypeId(t));
		if (baseType != null && baseType != typeof(object))
			LuaDLL.lua_pushnumber(L, TypeId(baseType));
		else
			LuaDLL.lua_pushnil(L);

		LuaDLL.lua_newtable(L);
		foreach (LuaMethod m in regs)
		{
			LuaDLL.lua_pushstring(L, m.name);
			LuaState.PushCSFunction(L, m.func, 2);
			LuaDLL.lua_rawset(L, -3);
		}

		LuaDLL.lua_newtable(L);
		foreach (LuaField f in fields)
		{
			LuaDLL.lua_pushstring(L, f.name);
			LuaState.PushCSFunction(L, f.getter, 3);
			LuaDLL.lua_rawset(L, -3);
		}

		LuaDLL.lua_newtable(L);
		foreach (LuaField f in fields)
		{
			LuaDLL.lua_pushstring(L, f.name);
			if (f.setter != null)
				LuaState.PushCSFunction(L, f.setter, 3);
			else
				LuaDLL.lua_pushboolean(L, 0);
			LuaDLL.lua_rawset(L, -3);
		}

		if (LuaDLL.lua_pcall(L, 6, 1, 0) != 0)
		{
			string msg = LuaDLL.lua_tostring(L, -1);
			LuaDLL.lua_settop(L, top);
			throw new LuaException(msg);
		}

		ourMetas.Add(LuaDLL.lua_topointer(L, -1));
		classMetas[t] = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		metaCache.Clear();
		LuaDLL.lua_settop(L, top);
	}

	static int MetaRef(Type t)
	{
		int r;
		if (metaCache.TryGetValue(t, out r))
			return r;
		r = t.IsArray ? arrayMetaRef : objectMetaRef;
		for (Type x = t; x != null; x = x.BaseType)
		{
			int m;
			if (classMetas.TryGetValue(x, out m))
			{
				r = m;
				break;
			}
		}
		metaCache[t] = r;
		return r;
	}

	#endregion

	#region Objects behind userdata

	static bool IsOurUserdata(IntPtr L, int i)
	{
		if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TUSERDATA || LuaDLL.lua_getmetatable(L, i) == 0)
			return false;
		bool ours = ourMetas.Contains(LuaDLL.lua_topointer(L, -1));
		LuaDLL.lua_pop(L, 1);
		return ours;
	}

	static int Handle(IntPtr L, int i)
	{
		return Marshal.ReadInt32(LuaDLL.lua_touserdata(L, i));
	}

	/// <summary>Pushes o as a userdata (a reference, not a table); null or a destroyed Unity object is nil.</summary>
	public static void PushObject(IntPtr L, object o)
	{
		if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
		{
			LuaDLL.lua_pushnil(L);
			return;
		}

		bool byReference = !o.GetType().IsValueType;
		int h;
		if (byReference && objectHandles.TryGetValue(o, out h))
		{
			LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, cacheRef);
			LuaDLL.lua_rawgeti(L, -1, h);
			LuaDLL.lua_remove(L, -2);
			if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA)
				return;
			// Its userdata is being collected: that handle is freed by its __gc, this push takes a new one.
			LuaDLL.lua_pop(L, 1);
			objectHandles.Remove(o);
		}

		if (freeHandles.Count > 0)
		{
			h = freeHandles.Pop();
			objects[h] = o;
		}
		else
		{
			h = objects.Count;
			objects.Add(o);
		}

		IntPtr p = LuaDLL.lua_newuserdata(L, (UIntPtr)4);
		Marshal.WriteInt32(p, h);
		LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, MetaRef(o.GetType()));
		LuaDLL.lua_setmetatable(L, -2);

		if (byReference)
		{
			objectHandles[o] = h;
			LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, cacheRef);
			LuaDLL.lua_pushvalue(L, -2);
			LuaDLL.lua_rawseti(L, -2, h);
			LuaDLL.lua_pop(L, 1);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Collect(IntPtr L)
	{
		int h = Handle(L, 1);
		if (h < 0 || h >= objects.Count)
			return 0;
		object o = objects[h];
		objects[h] = null;
		freeHandles.Push(h);
		int cur;
		if (o != null && objectHandles.TryGetValue(o, out cur) && cur == h)
			objectHandles.Remove(o);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ObjectToString(IntPtr L)
	{
		object o = GetLuaObject(L, 1);
		LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ObjectEquals(IntPtr L)
	{
		Push(L, Equals(GetLuaObject(L, 1), GetLuaObject(L, 2)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ArrayGet(IntPtr L)
	{
		Array a = (Array)GetLuaObject(L, 1);
		if (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
		{
			int i = (int)LuaDLL.lua_tonumber(L, 2);
			if (i >= 0 && i < a.Length)
				PushVarObject(L, a.GetValue(i));
			else
				LuaDLL.lua_pushnil(L);
		}
		else if (LuaDLL.lua_tostring(L, 2) == "Length")
			Push(L, a.Length);
		else
			LuaDLL.lua_pushnil(L);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ArraySet(IntPtr L)
	{
		Array a = (Array)GetLuaObject(L, 1);
		int i = (int)GetNumber(L, 2);
		if (i < 0 || i >= a.Length)
			LuaDLL.luaL_error(L, "array index " + i + " out of range");
		a.SetValue(ConvertTo(GetVarObject(L, 3), a.GetType().GetElementType()), i);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ArrayLength(IntPtr L)
	{
		Push(L, ((Array)GetLuaObject(L, 1)).Length);
		return 1;
	}

	/// <summary>Converts a value read from Lua (double, string, bool, object) to t, as a boxed t.</summary>
	static object ConvertTo(object v, Type t)
	{
		if (v == null)
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		if (t.IsInstanceOfType(v))
			return v;
		if (t.IsEnum)
			return Enum.ToObject(t, Convert.ToInt64(v));
		if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
			return Convert.ChangeType(v, t);
		throw new InvalidCastException("cannot convert " + v.GetType().FullName + " to " + t.FullName);
	}

	#endregion

	#region Pushers

	public static void Push(IntPtr L, int n) { LuaDLL.lua_pushnumber(L, n); }
	public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
	public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
	public static void Push(IntPtr L, long n) { LuaDLL.lua_pushnumber(L, n); }
	public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b ? 1 : 0); }
	public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
	public static void Push(IntPtr L, Type t) { PushObject(L, t); }
	/// <summary>The enum value itself (a userdata), not a bare integer; GetNumber reads it back.</summary>
	public static void Push(IntPtr L, Enum e) { PushObject(L, e); }
	/// <summary>Pushed, not started.</summary>
	public static void Push(IntPtr L, IEnumerator e) { PushObject(L, e); }
	public static void Push(IntPtr L, Delegate d) { PushObject(L, d); }
	public static void Push(IntPtr L, UnityEngine.Object o) { PushObject(L, o); }

	static void PushField(IntPtr L, string key, float v)
	{
		LuaDLL.lua_pushstring(L, key);
		LuaDLL.lua_pushnumber(L, v);
		LuaDLL.lua_rawset(L, -3);
	}

	public static void Push(IntPtr L, Vector2 v)
	{
		LuaDLL.lua_createtable(L, 0, 2);
		PushField(L, "x", v.x);
		PushField(L, "y", v.y);
	}

	public static void Push(IntPtr L, Vector3 v)
	{
		LuaDLL.lua_createtable(L, 0, 3);
		PushField(L, "x", v.x);
		PushField(L, "y", v.y);
		PushField(L, "z", v.z);
	}

	public static void Push(IntPtr L, Quaternion q)
	{
		LuaDLL.lua_createtable(L, 0, 4);
		PushField(L, "x", q.x);
		PushField(L, "y", q.y);
		PushField(L, "z", q.z);
		PushField(L, "w", q.w);
	}

	public static void Push(IntPtr L, Color c)
	{
		LuaDLL.lua_createtable(L, 0, 4);
		PushField(L, "r", c.r);
		PushField(L, "g", c.g);
		PushField(L, "b", c.b);
		PushField(L, "a", c.a);
	}

	public static void PushArray(IntPtr L, Array a) { PushObject(L, a); }

	/// <summary>A boxed struct, as a userdata.</summary>
	public static void PushValue(IntPtr L, object o) { PushObject(L, o); }

	/// <summary>Chooses the Lua form from the runtime type: numbers, strings and booleans as Lua values,
	/// LuaFunction/LuaTable as themselves, vectors and colors as tables, anything else as a userdata; null is nil.</summary>
	public static void PushVarObject(IntPtr L, object o)
	{
		if (o == null)
			LuaDLL.lua_pushnil(L);
		else if (o is string)
			Push(L, (string)o);
		else if (o is bool)
			Push(L, (bool)o);
		else if (o.GetType().IsPrimitive && o is IConvertible)
			LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
		else if (o is LuaFunction)
			((LuaFunction)o).Push(L);
		else if (o is LuaTable)
			((LuaTable)o).Push(L);
		else if (o is Vector2)
			Push(L, (Vector2)o);
		else if (o is Vector3)
			Push(L, (Vector3)o);
		else if (o is Quaternion)
			Push(L, (Quaternion)o);
		else if (o is Color)
			Push(L, (Color)o);
		else
			PushObject(L, o);
	}

	#endregion

	#region Readers

	static string Describe(IntPtr L, int i)
	{
		LuaTypes t = LuaDLL.lua_type(L, i);
		if (t == LuaTypes.LUA_TNONE)
			return "no value";
		if (t != LuaTypes.LUA_TUSERDATA || !IsOurUserdata(L, i))
			return t.ToString().Substring(5).ToLowerInvariant();
		object o = GetLuaObject(L, i);
		if (o == null)
			return "null";
		if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
			return "destroyed " + o.GetType().FullName;
		return o.GetType().FullName;
	}

	static void ArgError(IntPtr L, int i, string expected)
	{
		LuaDLL.luaL_error(L, "bad argument #" + i + " (" + expected + " expected, got " + Describe(L, i) + ")");
	}

	static bool IsNil(IntPtr L, int i)
	{
		LuaTypes t = LuaDLL.lua_type(L, i);
		return t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE;
	}

	/// <summary>The object behind our userdata at i, no type check; null for anything else. A destroyed
	/// Unity object comes back as its C# reference.</summary>
	public static object GetLuaObject(IntPtr L, int i)
	{
		if (!IsOurUserdata(L, i))
			return null;
		int h = Handle(L, i);
		return h >= 0 && h < objects.Count ? objects[h] : null;
	}

	/// <summary>Any Lua value: nil = null, number = double, string, bool, table = LuaTable,
	/// function = LuaFunction, userdata = its object.</summary>
	public static object GetVarObject(IntPtr L, int i)
	{
		switch (LuaDLL.lua_type(L, i))
		{
			case LuaTypes.LUA_TBOOLEAN:
				return LuaDLL.lua_toboolean(L, i);
			case LuaTypes.LUA_TNUMBER:
				return LuaDLL.lua_tonumber(L, i);
			case LuaTypes.LUA_TSTRING:
				return LuaDLL.lua_tostring(L, i);
			case LuaTypes.LUA_TTABLE:
				return IsVector2(L, i) ? (object)GetVector2(L, i) : GetLuaTable(L, i);
			case LuaTypes.LUA_TFUNCTION:
				return ToLuaFunction(L, i);
			case LuaTypes.LUA_TUSERDATA:
				return GetLuaObject(L, i);
			case LuaTypes.LUA_TLIGHTUSERDATA:
				return LuaDLL.lua_touserdata(L, i);
			default:
				return null;
		}
	}

	public static object[] GetParamsObject(IntPtr L, int start, int count)
	{
		object[] r = new object[Math.Max(count, 0)];
		for (int i = 0; i < r.Length; i++)
			r[i] = GetVarObject(L, start + i);
		return r;
	}

	/// <summary>A .NET object of type t, or null for nil. A Lua function given for a delegate type becomes a
	/// delegate of that type that calls it.</summary>
	public static object GetNetObject(IntPtr L, int i, Type t)
	{
		if (IsNil(L, i))
			return null;
		if (LuaDLL.lua_type(L, i) == LuaTypes.LUA_TFUNCTION)
		{
			if (typeof(Delegate).IsAssignableFrom(t))
				return CreateDelegate(t, ToLuaFunction(L, i));
			if (t.IsAssignableFrom(typeof(LuaFunction)))
				return ToLuaFunction(L, i);
		}
		object o = GetLuaObject(L, i);
		if (o == null || !t.IsInstanceOfType(o))
			ArgError(L, i, t.FullName);
		return o;
	}

	/// <summary>A live Unity object of type t, or null for nil.</summary>
	public static object GetUnityObject(IntPtr L, int i, Type t)
	{
		if (IsNil(L, i))
			return null;
		object o = GetLuaObject(L, i);
		if (o == null || !t.IsInstanceOfType(o))
			ArgError(L, i, t.FullName);
		if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
			return null;
		return o;
	}

	static bool IsNamed(Type t, string typeName)
	{
		for (; t != null; t = t.BaseType)
			if (t.FullName == typeName || t.Name == typeName)
				return true;
		return false;
	}

	/// <summary>The live Unity object at slot i that is a typeName, or a Lua error naming the type.</summary>
	public static object GetUnityObjectSelf(IntPtr L, int i, string typeName)
	{
		object o = GetLuaObject(L, i);
		if (!(o is UnityEngine.Object) || (UnityEngine.Object)o == null || !IsNamed(o.GetType(), typeName))
			LuaDLL.luaL_error(L, "bad self (" + typeName + " expected, got " + Describe(L, i) + ")");
		return o;
	}

	/// <summary>The object at slot i that is a typeName, or a Lua error naming the type.</summary>
	public static object GetNetObjectSelf(IntPtr L, int i, string typeName)
	{
		object o = GetLuaObject(L, i);
		if (o == null || !IsNamed(o.GetType(), typeName))
			LuaDLL.luaL_error(L, "bad self (" + typeName + " expected, got " + Describe(L, i) + ")");
		return o;
	}

	/// <summary>A number (or numeric string, or an enum pushed as its value).</summary>
	public static double GetNumber(IntPtr L, int i)
	{
		if (LuaDLL.lua_isnumber(L, i) != 0)
			return LuaDLL.lua_tonumber(L, i);
		object o = GetLuaObject(L, i);
		if (o is Enum || (o != null && o.GetType().IsPrimitive && o is IConvertible))
			return Convert.ToDouble(o);
		ArgError(L, i, "number");
		return 0;
	}

	/// <summary>Lua's truth rules: only nil and false are false.</summary>
	public static bool GetBoolean(IntPtr L, int i)
	{
		return LuaDLL.lua_toboolean(L, i);
	}

	/// <summary>A string or number as a string; nil gives null; anything else is an error.</summary>
	public static string GetLuaString(IntPtr L, int i)
	{
		LuaTypes t = LuaDLL.lua_type(L, i);
		if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER)
			return LuaDLL.lua_tostring(L, i);
		if (t != LuaTypes.LUA_TNIL && t != LuaTypes.LUA_TNONE)
			ArgError(L, i, "string");
		return null;
	}

	public static string GetString(IntPtr L, int i)
	{
		return GetLuaString(L, i);
	}

	/// <summary>A Lua table of numbers (1..n) or a pushed array; nil gives null.</summary>
	public static T[] GetArrayNumber<T>(IntPtr L, int i)
	{
		LuaTypes t = LuaDLL.lua_type(L, i);
		if (t == LuaTypes.LUA_TTABLE)
		{
			int n = (int)LuaDLL.lua_objlen(L, i);
			T[] r = new T[n];
			for (int k = 0; k < n; k++)
			{
				LuaDLL.lua_rawgeti(L, i, k + 1);
				if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TNUMBER)
					LuaDLL.luaL_error(L, "bad argument #" + i + " (element " + (k + 1) + " is not a number)");
				r[k] = (T)Convert.ChangeType(LuaDLL.lua_tonumber(L, -1), typeof(T));
				LuaDLL.lua_pop(L, 1);
			}
			return r;
		}
		if (IsNil(L, i))
			return null;
		T[] a = GetLuaObject(L, i) as T[];
		if (a == null)
			ArgError(L, i, typeof(T).Name + "[]");
		return a;
	}

	/// <summary>A Lua table of strings (1..n) or a pushed string[]; nil gives null.</summary>
	public static string[] GetArrayString(IntPtr L, int i)
	{
		if (LuaDLL.lua_type(L, i) == LuaTypes.LUA_TTABLE)
		{
			int n = (int)LuaDLL.lua_objlen(L, i);
			string[] r = new string[n];
			for (int k = 0; k < n; k++)
			{
				LuaDLL.lua_rawgeti(L, i, k + 1);
				r[k] = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_pop(L, 1);
			}
			return r;
		}
		if (IsNil(L, i))
			return null;
		string[] a = GetLuaObject(L, i) as string[];
		if (a == null)
			ArgError(L, i, "String[]");
		return a;
	}

	public static Type GetTypeObject(IntPtr L, int i)
	{
		if (IsNil(L, i))
			return null;
		Type t = GetLuaObject(L, i) as Type;
		if (t == null)
			ArgError(L, i, "System.Type");
		return t;
	}

	/// <summary>A Lua function held for later calls; nil gives null, anything else is an error.</summary>
	public static LuaFunction GetLuaFunction(IntPtr L, int i)
	{
		if (IsNil(L, i))
			return null;
		if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TFUNCTION)
			ArgError(L, i, "function");
		return ToLuaFunction(L, i);
	}

	/// <summary>Unchecked: the caller has made sure slot i holds a function.</summary>
	public static LuaFunction ToLuaFunction(IntPtr L, int i)
	{
		LuaDLL.lua_pushvalue(L, i);
		return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), lua);
	}

	public static LuaTable GetLuaTable(IntPtr L, int i)
	{
		if (IsNil(L, i))
			return null;
		if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TTABLE)
			ArgError(L, i, "table");
		LuaDLL.lua_pushvalue(L, i);
		return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), lua);
	}

	static float GetField(IntPtr L, int i, string key, float missing)
	{
		LuaDLL.lua_pushstring(L, key);
		LuaDLL.lua_rawget(L, i);
		float v = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TNUMBER ? (float)LuaDLL.lua_tonumber(L, -1) : missing;
		LuaDLL.lua_pop(L, 1);
		return v;
	}

	static void CheckTable(IntPtr L, int i, string what)
	{
		if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TTABLE)
			ArgError(L, i, what);
	}

	// The Lua form of a Vector2: a table of the numbers x and y and nothing else.
	static bool IsVector2(IntPtr L, int i)
	{
		int keys = 0;
		LuaDLL.lua_pushnil(L);
		while (LuaDLL.lua_next(L, i) != 0)
		{
			keys++;
			LuaDLL.lua_pop(L, 1);
		}
		return keys == 2 && !float.IsNaN(GetField(L, i, "x", float.NaN)) && !float.IsNaN(GetField(L, i, "y", float.NaN));
	}

	public static Vector2 GetVector2(IntPtr L, int i)
	{
		CheckTable(L, i, "Vector2");
		return new Vector2(GetField(L, i, "x", 0), GetField(L, i, "y", 0));
	}

	public static Vector3 GetVector3(IntPtr L, int i)
	{
		CheckTable(L, i, "Vector3");
		return new Vector3(GetField(L, i, "x", 0), GetField(L, i, "y", 0), GetField(L, i, "z", 0));
	}

	public static Quaternion GetQuaternion(IntPtr L, int i)
	{
		CheckTable(L, i, "Quaternion");
		return new Quaternion(GetField(L, i, "x", 0), GetField(L, i, "y", 0), GetField(L, i, "z", 0), GetField(L, i, "w", 1));
	}

	public static Color GetColor(IntPtr L, int i)
	{
		CheckTable(L, i, "Color");
		return new Color(GetField(L, i, "r", 0), GetField(L, i, "g", 0), GetField(L, i, "b", 0), GetField(L, i, "a", 1));
	}

	#endregion

	#region Argument checks

	/// <summary>The argument count (self included) must be n, or a Lua error is raised.</summary>
	public static void CheckArgsCount(IntPtr L, int n)
	{
		int count = LuaDLL.lua_gettop(L);
		if (count != n)
			LuaDLL.luaL_error(L, "wrong number of arguments: " + n + " expected, got " + count);
	}

	/// <summary>True when the values from slot begin on match types (a null type matches any value, nil any reference type).
	/// The count is not checked.</summary>
	public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
	{
		for (int k = 0; k < types.Length; k++)
			if (!CheckType(L, begin + k, types[k]))
				return false;
		return true;
	}

	static bool CheckType(IntPtr L, int i, Type t)
	{
		if (t == null)
			return true;
		LuaTypes lt = LuaDLL.lua_type(L, i);
		if (lt == LuaTypes.LUA_TNIL)
			return !t.IsValueType;
		if (t == typeof(string))
			return lt == LuaTypes.LUA_TSTRING;
		if (t == typeof(bool))
			return lt == LuaTypes.LUA_TBOOLEAN;
		if (t.IsPrimitive)
			return lt == LuaTypes.LUA_TNUMBER;
		if (t == typeof(LuaFunction))
			return lt == LuaTypes.LUA_TFUNCTION;
		if (t == typeof(LuaTable))
			return lt == LuaTypes.LUA_TTABLE;
		if (lt == LuaTypes.LUA_TTABLE)
			return t.IsArray;
		if (lt == LuaTypes.LUA_TFUNCTION)
			return typeof(Delegate).IsAssignableFrom(t);
		if (lt == LuaTypes.LUA_TNUMBER)
			return t.IsEnum;
		object o = GetLuaObject(L, i);
		return o != null && t.IsInstanceOfType(o);
	}

	#endregion

	#region Delegates calling Lua functions

	/// <summary>Calls a Lua function with a delegate's arguments and converts the first result to its return type.</summary>
	class LuaDelegateTarget
	{
		readonly LuaFunction func;
		readonly Type returnType;

		public LuaDelegateTarget(LuaFunction func, Type returnType)
		{
			this.func = func;
			this.returnType = returnType;
		}

		public object Invoke(object[] args)
		{
			object[] r = func.Call(args);
			if (returnType == typeof(void))
				return null;
			return ConvertTo(r.Length > 0 ? r[0] : null, returnType);
		}
	}

	static readonly MethodInfo invokeTarget = typeof(LuaDelegateTarget).GetMethod("Invoke");

	/// <summary>A delegate of type t (Action, Func, UnityAction or any custom delegate) that calls func.</summary>
	static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		MethodInfo invoke = t.GetMethod("Invoke");
		ParameterExpression[] pars = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
		Expression args = Expression.NewArrayInit(typeof(object), pars.Select(p => (Expression)Expression.Convert(p, typeof(object))));
		Expression call = Expression.Call(Expression.Constant(new LuaDelegateTarget(func, invoke.ReturnType)), invokeTarget, args);
		Expression body = invoke.ReturnType == typeof(void) ? Expression.Block(typeof(void), call) : (Expression)Expression.Convert(call, invoke.ReturnType);
		return Expression.Lambda(t, body, pars).Compile();
	}

	#endregion

	#region Game side: OnBundleLoaded, SendEventToLua, the per-frame calls

	// Lua globals looked up after Main.lua ran; null when Main.lua does not define them.
	public static LuaFunction LuaError;
	public static LuaFunction LuaApplicationQuit;
	public LuaFunction LuaLateOverUpdate;
	LuaFunction updateFunc, lateUpdateFunc, fixedUpdateFunc, eventFunc;

	/// <summary>Runs the entry script Main.lua, read through ResourceManager.LoadLuaFileContent; it defines
	/// LuaEntry, which GameMain calls next. A Lua error in the script throws LuaScriptException.</summary>
	public void OnBundleLoaded()
	{
		lua.DoBuffer(ResourceManager.LoadLuaFileContent("Main.lua"), "@Main.lua");
		LuaError = lua.GetFunction("LuaError");
		LuaApplicationQuit = lua.GetFunction("LuaApplicationQuit");
		LuaLateOverUpdate = lua.GetFunction("LuaLateOverUpdate");
		updateFunc = lua.GetFunction("Update");
		lateUpdateFunc = lua.GetFunction("LateUpdate");
		fixedUpdateFunc = lua.GetFunction("FixedUpdate");
		eventFunc = lua.GetFunction("LuaEvent");
	}

	/// <summary>Calls Lua's Update(deltaTime); a Lua error throws LuaScriptException.</summary>
	public void Update()
	{
		if (updateFunc != null) updateFunc.Call(Time.deltaTime);
	}

	public void LateUpdate()
	{
		if (lateUpdateFunc != null) lateUpdateFunc.Call(Time.deltaTime);
	}

	public void FixedUpdate()
	{
		if (fixedUpdateFunc != null) fixedUpdateFunc.Call(Time.fixedDeltaTime);
	}

	/// <summary>Calls Lua's LuaEvent with the values, each pushed by its runtime type. Does nothing until
	/// OnBundleLoaded has run Main.lua.</summary>
	public static void SendEventToLua(params object[] args)
	{
		if (Instance == null || Instance.eventFunc == null) return;
		Instance.eventFunc.Call(args);
	}

	#endregion
}
