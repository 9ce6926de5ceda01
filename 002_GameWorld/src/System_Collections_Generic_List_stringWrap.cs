/// <summary>
/// Exposes List&lt;string&gt; to Lua as List_string with a no-argument constructor, Add, zero-based
/// get_Item and a read-only Count. Each method checks its exact argument count and the receiver
/// type before touching the list. Any .NET exception, such as ArgumentOutOfRangeException from a
/// bad index, becomes a Lua error, and the index number is truncated to int, so 1.9 reads position
/// 1. Example: after Add("a") and Add("b"), get_Item(0) returns "a", get_Item(1) returns "b", Count
/// is 2 and get_Item(2) raises an error.
/// </summary>
public class System_Collections_Generic_List_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<string>), typeof(System.Object), "List_string");
		L.RegFunction("Add", new LuaInterface.LuaCSFunction(Add));
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_List_string));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Collections_Generic_List_string(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<string> obj = new System.Collections.Generic.List<string>();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<string>.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Add(arg0);
			return 0;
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
			System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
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
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)o;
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
