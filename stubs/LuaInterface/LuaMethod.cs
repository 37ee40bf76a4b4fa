// Stands in for ulua's LuaInterface.LuaMethod and LuaField: the entries of a wrap's RegisterLib call.
namespace LuaInterface
{
	public class LuaMethod
	{
		public string name;
		public LuaCSFunction func;

		public LuaMethod(string name, LuaCSFunction func)
		{
			this.name = name;
			this.func = func;
		}
	}

	/// <summary>A field: getter called with the object (or class table) at slot 1; setter with (obj, key,
	/// value); a null setter makes the field read-only.</summary>
	public class LuaField
	{
		public string name;
		public LuaCSFunction getter;
		public LuaCSFunction setter;

		public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter)
		{
			this.name = name;
			this.getter = getter;
			this.setter = setter;
		}
	}
}
