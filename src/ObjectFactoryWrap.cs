/*
 * Exposes the ObjectFactory MonoBehaviour to Lua: Register builds tables of method and field
 * callbacks and hands them to LuaScriptMgr under the global name "ObjectFactory". Every callback
 * receives the Lua state, reads its arguments from fixed stack slots, forwards them to the
 * matching ObjectFactory member, pushes any result, and returns how many values it pushed. The
 * field getters and setters share one guard that turns a missing object into a Lua error. Method
 * wrappers check the exact argument count first, with the self object counted as argument 1. Lua
 * cannot construct an ObjectFactory and reaches it through the read-only Instance field.
 */
using System;
using LuaInterface;

public class ObjectFactoryWrap
{
	/// <summary>
	/// Cached once and pushed unchanged by GetClassType, so every call hands back the same Type
	/// object.
	/// </summary>
	static Type classType = typeof(ObjectFactory);

	/// <summary>
	/// Must run before any Lua script touches ObjectFactory, since only this call makes the names
	/// below visible to Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua code calls with its static callback; "New" and "__eq" give
		// the library a constructor slot and an equality metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("init", init),
			new LuaMethod("CreateModlePool", CreateModlePool),
			new LuaMethod("CreatePoolByType", CreatePoolByType),
			new LuaMethod("GetPoolByType", GetPoolByType),
			new LuaMethod("Despawn", Despawn),
			new LuaMethod("DestroyPool", DestroyPool),
			new LuaMethod("CreatePrefabPoolNew", CreatePrefabPoolNew),
			new LuaMethod("SpawnNew", SpawnNew),
			new LuaMethod("CreatePrefabPool", CreatePrefabPool),
			new LuaMethod("HideAllModles", HideAllModles),
			new LuaMethod("HideAllSkills", HideAllSkills),
			new LuaMethod("HideAllPool", HideAllPool),
			new LuaMethod("Spawn", Spawn),
			new LuaMethod("DespawnModel", DespawnModel),
			new LuaMethod("DespawnEffect", DespawnEffect),
			new LuaMethod("SetScene", SetScene),
			new LuaMethod("New", _CreateObjectFactory),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null setter makes the field read-only from Lua, which is the case for ClickEffectGO
		// and Instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("pool", get_pool, set_pool),
			new LuaField("modlePool", get_modlePool, set_modlePool),
			new LuaField("skillPoolName", get_skillPoolName, set_skillPoolName),
			new LuaField("prefabNames", get_prefabNames, set_prefabNames),
			new LuaField("ClickEffectGO", get_ClickEffectGO, null),
			new LuaField("Instance", get_Instance, null),
		};

		// MonoBehaviour is passed as the base type, so the registered library is tied to that
		// parent type as well as to ObjectFactory.
		LuaScriptMgr.RegisterLib(L, "ObjectFactory", typeof(ObjectFactory), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to "New"; it always raises a Lua error, so Lua code cannot create instances and uses
	/// ObjectFactory.Instance instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObjectFactory(IntPtr L)
	{
		// luaL_error raises a Lua error and does not come back here, so the return below is never
		// reached in practice.
		LuaDLL.luaL_error(L, "ObjectFactory class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns one value, the cached System.Type for ObjectFactory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getter for pool. Slot 1 holds the object being indexed, and the same guard-then-push
	/// pattern repeats in every instance getter and setter below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pool(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		// The two messages tell apart a Lua table that has no such member from a nil or other
		// non-object receiver.
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name pool");
			else
				LuaDLL.luaL_error(L, "attempt to index pool on a nil value");
		}
		// Reached only with a non-null object, because luaL_error above raises a Lua error instead
		// of returning.
		LuaScriptMgr.Push(L, obj.pool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_modlePool(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name modlePool");
			else
				LuaDLL.luaL_error(L, "attempt to index modlePool on a nil value");
		}
		LuaScriptMgr.Push(L, obj.modlePool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillPoolName(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name skillPoolName");
			else
				LuaDLL.luaL_error(L, "attempt to index skillPoolName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.skillPoolName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefabNames(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name prefabNames");
			else
				LuaDLL.luaL_error(L, "attempt to index prefabNames on a nil value");
		}
		// The dictionary is pushed with PushObject, the generic object push, rather than the Push
		// overloads the other getters use.
		LuaScriptMgr.PushObject(L, obj.prefabNames);
		return 1;
	}

	/// <summary>
	/// Getter only; Lua code cannot assign ClickEffectGO.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClickEffectGO(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ClickEffectGO");
			else
				LuaDLL.luaL_error(L, "attempt to index ClickEffectGO on a nil value");
		}
		LuaScriptMgr.Push(L, obj.ClickEffectGO);
		return 1;
	}

	/// <summary>
	/// Reads the static Instance, so unlike the other getters it ignores slot 1 and has no null
	/// guard.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, ObjectFactory.Instance);
		return 1;
	}

	/// <summary>
	/// Field setter for pool. For an assignment the object is in slot 1 and the new value is in
	/// slot 3, so slot 2 is not read here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pool(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name pool");
			else
				LuaDLL.luaL_error(L, "attempt to index pool on a nil value");
		}
		// The value is fetched as a Unity object of type SpawnPool before it is stored.
		obj.pool = (PathologicalGames.SpawnPool)LuaScriptMgr.GetUnityObject(L, 3, typeof(PathologicalGames.SpawnPool));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_modlePool(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name modlePool");
			else
				LuaDLL.luaL_error(L, "attempt to index modlePool on a nil value");
		}
		obj.modlePool = (PathologicalGames.SpawnPool)LuaScriptMgr.GetUnityObject(L, 3, typeof(PathologicalGames.SpawnPool));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillPoolName(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name skillPoolName");
			else
				LuaDLL.luaL_error(L, "attempt to index skillPoolName on a nil value");
		}
		// Unlike the method wrappers, which use GetLuaString, this setter reads the string with
		// GetString.
		obj.skillPoolName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefabNames(IntPtr L)
	{
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name prefabNames");
			else
				LuaDLL.luaL_error(L, "attempt to index prefabNames on a nil value");
		}
		// The Lua value must be a .NET Dictionary<long,string> object; it is fetched as that type
		// before being stored.
		obj.prefabNames = (System.Collections.Generic.Dictionary<long,string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<long,string>));
		return 0;
	}

	/// <summary>
	/// Takes only self and pushes whatever IEnumerator init returns, giving Lua code one result to
	/// work with.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		System.Collections.IEnumerator o = obj.init();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateModlePool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		// The Lua number is cast to int, which truncates toward zero, so 10.9 passes 10 and -2.5
		// passes -2.
		int max_model_init_size = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.CreateModlePool(max_model_init_size);
		return 0;
	}

	/// <summary>
	/// Takes self plus a type string and pushes the SpawnPool that CreatePoolByType returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePoolByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string type = LuaScriptMgr.GetLuaString(L, 2);
		PathologicalGames.SpawnPool o = obj.CreatePoolByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same argument layout as CreatePoolByType but calls GetPoolByType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoolByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string type = LuaScriptMgr.GetLuaString(L, 2);
		PathologicalGames.SpawnPool o = obj.GetPoolByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Expects self, a type string, and the Transform to hand back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Despawn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string type = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Transform t = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		obj.Despawn(type, t);
		return 0;
	}

	/// <summary>
	/// Takes self and the name of the pool to pass to DestroyPool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyPool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string poolName = LuaScriptMgr.GetLuaString(L, 2);
		obj.DestroyPool(poolName);
		return 0;
	}

	/// <summary>
	/// Takes 14 arguments: self, a SpawnPool in slot 2, the prefab name in slot 3, then 11 tuning
	/// values in slots 4 to 14 in the exact order they are forwarded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePrefabPoolNew(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 14);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		PathologicalGames.SpawnPool SourcePool = (PathologicalGames.SpawnPool)LuaScriptMgr.GetUnityObject(L, 2, typeof(PathologicalGames.SpawnPool));
		string newPrefabName = LuaScriptMgr.GetLuaString(L, 3);
		int preloadAmount = (int)LuaScriptMgr.GetNumber(L, 4);
		bool cullDespawned = LuaScriptMgr.GetBoolean(L, 5);
		int cullAbove = (int)LuaScriptMgr.GetNumber(L, 6);
		int cullDelay = (int)LuaScriptMgr.GetNumber(L, 7);
		int limitAmount = (int)LuaScriptMgr.GetNumber(L, 8);
		bool limitFIFO = LuaScriptMgr.GetBoolean(L, 9);
		int preloadFrames = (int)LuaScriptMgr.GetNumber(L, 10);
		// preloadDelay is the one fractional setting; it is narrowed from the Lua double to float,
		// while the other numeric settings are truncated to int.
		float preloadDelay = (float)LuaScriptMgr.GetNumber(L, 11);
		int cullMaxPerPass = (int)LuaScriptMgr.GetNumber(L, 12);
		bool preloadTime = LuaScriptMgr.GetBoolean(L, 13);
		bool limitInstances = LuaScriptMgr.GetBoolean(L, 14);
		obj.CreatePrefabPoolNew(SourcePool, newPrefabName, preloadAmount, cullDespawned, cullAbove, cullDelay, limitAmount, limitFIFO, preloadFrames, preloadDelay, cullMaxPerPass, preloadTime, limitInstances);
		return 0;
	}

	/// <summary>
	/// Uses the same slots 4 to 14 as CreatePrefabPoolNew, but slot 2 is a pool name string rather
	/// than a SpawnPool object, and the spawned Transform is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpawnNew(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 14);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string poolName = LuaScriptMgr.GetLuaString(L, 2);
		string prefabName = LuaScriptMgr.GetLuaString(L, 3);
		int preloadAmount = (int)LuaScriptMgr.GetNumber(L, 4);
		bool cullDespawned = LuaScriptMgr.GetBoolean(L, 5);
		int cullAbove = (int)LuaScriptMgr.GetNumber(L, 6);
		int cullDelay = (int)LuaScriptMgr.GetNumber(L, 7);
		int limitAmount = (int)LuaScriptMgr.GetNumber(L, 8);
		bool limitFIFO = LuaScriptMgr.GetBoolean(L, 9);
		int preloadFrames = (int)LuaScriptMgr.GetNumber(L, 10);
		float preloadDelay = (float)LuaScriptMgr.GetNumber(L, 11);
		int cullMaxPerPass = (int)LuaScriptMgr.GetNumber(L, 12);
		bool preloadTime = LuaScriptMgr.GetBoolean(L, 13);
		bool limitInstances = LuaScriptMgr.GetBoolean(L, 14);
		UnityEngine.Transform o = obj.SpawnNew(poolName, prefabName, preloadAmount, cullDespawned, cullAbove, cullDelay, limitAmount, limitFIFO, preloadFrames, preloadDelay, cullMaxPerPass, preloadTime, limitInstances);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Argument order differs from CreatePrefabPoolNew: the prefab name comes first in slot 2 and
	/// the source pool second in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePrefabPool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string newPrefabName = LuaScriptMgr.GetLuaString(L, 2);
		PathologicalGames.SpawnPool SourcePool = (PathologicalGames.SpawnPool)LuaScriptMgr.GetUnityObject(L, 3, typeof(PathologicalGames.SpawnPool));
		int num = (int)LuaScriptMgr.GetNumber(L, 4);
		int limitAmount = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.CreatePrefabPool(newPrefabName, SourcePool, num, limitAmount);
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideAllModles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		obj.HideAllModles();
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideAllSkills(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		obj.HideAllSkills();
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideAllPool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		obj.HideAllPool();
		return 0;
	}

	/// <summary>
	/// Expects self, a path string, a numeric PoolResType, and a preload count, and pushes the
	/// spawned Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spawn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		// The number is converted straight to the enum by its integer value, so a Lua 2 becomes
		// (PoolResType)2 and a fractional 2.7 also becomes (PoolResType)2.
		PoolResType type = (PoolResType)LuaScriptMgr.GetNumber(L, 3);
		int preloadAmount = (int)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Transform o = obj.Spawn(path, type, preloadAmount);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes self and one Transform and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DespawnModel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		UnityEngine.Transform go = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.DespawnModel(go);
		return 0;
	}

	/// <summary>
	/// Same layout as DespawnModel but forwards to DespawnEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DespawnEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		UnityEngine.Transform go = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.DespawnEffect(go);
		return 0;
	}

	/// <summary>
	/// Takes self and a scene name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ObjectFactory obj = (ObjectFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ObjectFactory");
		string scene = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetScene(scene);
		return 0;
	}
	/// <summary>
	/// Registered as __eq. Both operands are read as UnityEngine.Object, and any operand of another
	/// type becomes null through the as cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator rather than reference equality, so its null
		// handling applies: two non-Unity operands both become null and compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
