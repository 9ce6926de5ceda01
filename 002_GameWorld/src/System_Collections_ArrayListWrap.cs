/// <summary>
/// Exposes ArrayList to Lua with only indexed reads, a read-only Count and string conversion.
/// get_Item requires the list and an index, truncates the index number to int and reads zero-based,
/// so index 0 is the first element. An out-of-range index raises a Lua error, and the element found
/// is pushed as whatever Lua value ToLua.Push makes of it. Count casts slot 1 directly, and a null
/// or wrong object is reported through the handler with the nil-index message.
/// </summary>
public class System_Collections_ArrayListWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.ArrayList), typeof(System.Object), null);
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.ArrayList obj = (System.Collections.ArrayList)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.ArrayList));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			object o = obj[arg0];
			LuaInterface.ToLua.Push(L, o);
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
			System.Collections.ArrayList obj = (System.Collections.ArrayList)o;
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
