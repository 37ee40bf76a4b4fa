/*
 * Tests the Lua binding layer itself with the game's wrapped types. The tests cover reading and
 * writing fields, constructing with New, argument and self checks raised as Lua errors that pcall
 * catches, equality of Unity objects, and Lua functions turned into delegates of a requested type.
 * Each test gets a fresh scene and state through NewLua, then calls the script's globals from C#;
 * Lua numbers return as double.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class LuaBindingTests
{
	static LuaState NewLua(string script)
	{
		Frames.NewScene();
		LuaScriptMgr.create();
		LuaScriptMgr.Instance.Start();
		LuaScriptMgr.lua.DoString(script, "test.lua");
		return LuaScriptMgr.lua;
	}

	// The orb as the wraps offer it: the fill and the animator on one renderer.
	static OrbFill NewOrb() => Frames.View("Orb", ": MeshRenderer(sharedMaterial=orb), OrbFill, OrbAnimator").GetComponent<OrbFill>();

	[Fact]
	public void LuaReadsAndSetsOrbFillFieldsAndTheFrameFollows()
	{
		LuaState lua = NewLua(@"
function setOrb(o)
	local before = o.Fill
	o.Fill = 0.25
	o.AnimationSpeed = o.AnimationSpeed * 2
	return before, o.AnimationSpeed
end");
		// Fill starts at 1 and AnimationSpeed at 5, so the script returns 1 and the doubled value
		// 10.
		OrbFill orb = NewOrb();
		Material material = orb.GetComponent<MeshRenderer>().sharedMaterial;

		object[] r = lua.GetFunction("setOrb").Call(orb);

		Assert.Equal(new object[] { 1.0, 10.0 }, r);
		Assert.Equal(0.25f, orb.Fill);
		Assert.Equal(10f, orb.AnimationSpeed);
		Frames.Run(1);
		Assert.InRange(material.GetFloat(OrbVariable.FILL), 0.01f, 0.24f);
	}

	[Fact]
	public void LuaBuildsSavesAndLoadsAPackageFromPathAndBytes()
	{
		// RemoveFile(0) drops '1000', the first one added, which leaves '1001' and '1002'. The
		// second package loads from the path, and the third loads from the file's bytes gathered
		// into a Lua table.
		LuaState lua = NewLua(@"
function pack(path)
	local p = PackageFile.New()
	p.name = 'maps'
	p.version = 7
	p:AddFile('1000', {9})
	p:AddFile('1001', {1, 2, 3})
	p:AddFile('1002', {250, 0})
	p:RemoveFile(0)
	p:Save(path)

	local q = PackageFile.New()
	q:Load(path)
	local f = io.open(path, 'rb')
	local s = f:read('*a')
	f:close()
	local bytes = {}
	for i = 1, #s do bytes[i] = s:byte(i) end
	local r = PackageFile.New()
	r:Load(bytes)
	local d = r:FindFile('1002')
	return q.name, q.version, q:GetFileCount(), q:GetFile(1).name, r:FindFile('1001')[2], d.Length, d[0],
		r:FindFile('1000') == nil, r:GetFiles()[0].name
end");
		string path = Path.Combine(Application.dataPath, "map.unz");

		object[] r = lua.GetFunction("pack").Call(path);

		// Byte arrays index from 0 in Lua as they do in C#: FindFile('1001')[2] is 3 and d[0] is
		// 250. FindFile gives nil for the removed name, and GetFiles()[0] is '1001'.
		Assert.Equal(new object[] { "maps", 7.0, 2.0, "1002", 3.0, 2.0, 250.0, true, "1001" }, r);
		// MapCreateMgr's way: load from the path and find the map by name.
		var package = new PackageFile();
		package.Load(path);
		Assert.Equal(new byte[] { 250, 0 }, package.FindFile("1002"));
	}

	[Fact]
	public void BadCallsRaiseLuaErrorsThatPcallCatchesAndTheStateGoesOn()
	{
		// Each err call must fail inside pcall and returns the message. The cases are an extra
		// argument, a wrong self type, a bool where Load has no matching overload, an instance
		// field read on the class, New on a type without a constructor, and index 3 in an empty
		// package.
		LuaState lua = NewLua(@"
local function err(f, ...)
	local ok, msg = pcall(f, ...)
	assert(not ok)
	return msg
end
function bad()
	local p = PackageFile.New()
	local m = {
		err(p.GetFileCount, p, 1),
		err(p.GetFileCount, PackageFileItem.New()),
		err(function() p:Load(true) end),
		err(function() return OrbFill.Fill end),
		err(OrbFill.New),
		err(p.GetFile, p, 3),
	}
	p:AddFile('a', {1})
	m[7] = p:GetFileCount()
	m[8] = err(p.GetFileCount, {})
	return unpack(m)
end");

		object[] r = lua.GetFunction("bad").Call();

		Assert.Contains("wrong number of arguments: 1 expected, got 2", (string)r[0]);
		Assert.Contains("bad self (PackageFile expected, got PackageFileItem)", (string)r[1]);
		Assert.Contains("test.lua:", (string)r[2]);
		Assert.Contains("invalid arguments to method: PackageFile.Load", (string)r[2]);
		Assert.Contains("unknown member name Fill", (string)r[3]);
		Assert.Contains("OrbFill class does not have a constructor function", (string)r[4]);
		Assert.Contains("ArgumentOutOfRangeException", (string)r[5]);
		// After the caught errors the package still works: one AddFile gives a count of 1. A plain
		// table passed as self is refused just like a userdata of the wrong type.
		Assert.Equal(1.0, r[6]);
		Assert.Contains("bad self (PackageFile expected, got table)", (string)r[7]);
		// The state still runs code after every caught error.
		Assert.Equal(new object[] { 2.0 }, lua.DoString("return 1 + 1"));
	}

	[Fact]
	public void EqualityOfUserdataFollowsTheUnityObjects()
	{
		LuaState lua = NewLua(@"
function hold(a1, a2, b)
	heldA, heldB = a1, b
	return a1 == a2, a1 == b
end
function destroyed(x) return heldA == heldB, x == nil end");
		OrbFill a = NewOrb(), b = NewOrb();

		Assert.Equal(new object[] { true, false }, lua.GetFunction("hold").Call(a, a, b));
		UnityEngine.Object.DestroyImmediate(a.gameObject);
		UnityEngine.Object.DestroyImmediate(b.gameObject);
		// Both destroyed: OrbFill's __eq compares them as Unity objects, and a destroyed one is pushed as nil.
		Assert.Equal(new object[] { true, true }, lua.GetFunction("destroyed").Call(a));
	}

	/// <summary>
	/// Looks the global up raw in the globals table, converts the stack top to the requested type
	/// and pops it, leaving the stack as it was. A missing global converts to null.
	/// </summary>
	static object GetNet(LuaState lua, string global, Type t)
	{
		IntPtr L = lua.L;
		LuaDLL.lua_pushstring(L, global);
		LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
		object o = LuaScriptMgr.GetNetObject(L, LuaDLL.lua_gettop(L), t);
		LuaDLL.lua_pop(L, 1);
		return o;
	}

	[Fact]
	public void LuaFunctionBecomesADelegateOfTheAskedType()
	{
		LuaState lua = NewLua(@"
function add(a, b) return a + b end
function remember(...) got = {...} end
function boom() error('boom') end");

		var add = (Func<int, int, int>)GetNet(lua, "add", typeof(Func<int, int, int>));
		var remember = (UnityAction<string, int>)GetNet(lua, "remember", typeof(UnityAction<string, int>));
		var boom = (Action)GetNet(lua, "boom", typeof(Action));

		Assert.Equal(7, add(3, 4));
		remember("x", 2);
		Assert.Equal(new object[] { "x", 2.0 }, lua.DoString("return got[1], got[2]"));
		// A Lua error inside the delegate surfaces in C# as a LuaScriptException carrying the
		// message.
		Assert.Contains("boom", Assert.Throws<LuaScriptException>(boom).Message);
		Assert.Null(GetNet(lua, "nothing", typeof(Action)));
	}
}
