/// <summary>
/// Exposes Dictionary&lt;string,string&gt; to Lua under the name Dictionary_string_string with a
/// constructor, indexed get and set, ContainsKey and a read-only Count. New accepts no arguments,
/// raises a Lua error otherwise, and pushes the new dictionary with PushSealed. get_Item and
/// set_Item take the dictionary in slot 1, with string keys and values after it. Reading a missing
/// key throws KeyNotFoundException, which toluaL_exception turns into a Lua error, so a script that
/// may miss should call ContainsKey first. set_Item adds a new key or overwrites an existing one,
/// and Count has no setter.
/// </summary>
public class System_Collections_Generic_Dictionary_string_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<string,string>), typeof(System.Object), "Dictionary_string_string");
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(set_Item));
		L.RegFunction("ContainsKey", new LuaInterface.LuaCSFunction(ContainsKey));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_Dictionary_string_string));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Collections_Generic_Dictionary_string_string(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.Dictionary<string,string> obj = new System.Collections.Generic.Dictionary<string,string>();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.Dictionary<string,string>.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<string,string> obj = (System.Collections.Generic.Dictionary<string,string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string,string>));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj[arg0];
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<string,string> obj = (System.Collections.Generic.Dictionary<string,string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string,string>));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ContainsKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<string,string> obj = (System.Collections.Generic.Dictionary<string,string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string,string>));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.ContainsKey(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<string,string> obj = (System.Collections.Generic.Dictionary<string,string>)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
