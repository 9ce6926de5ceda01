/// <summary>
/// Registers GameObject for Lua under the Object binding, with a name lookup, a component lookup by
/// string and the same equality and tostring metamethods as the other bindings. Find and
/// GetComponent both take their arguments from the Lua stack, call Unity, push one result and
/// return 1, the number of results. Every exception in these callbacks is caught and converted into
/// a Lua error.
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object), null);
		L.RegFunction("Find", new LuaInterface.LuaCSFunction(Find));
		L.RegFunction("GetComponent", new LuaInterface.LuaCSFunction(GetComponent));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Takes exactly one string. Unity's GameObject.Find returns null when no active object has
	/// that name. PushSealed fits here because GameObject is sealed, so its runtime type never
	/// differs from its declared type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects a GameObject in slot 1 and a component type name as a string in slot 2. CheckObject
	/// throws if slot 1 holds another type. A name that matches no component gives null from Unity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Pushed as its own type, so the component's members are reachable from Lua.
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The __eq handler takes exactly two operands and casts each to UnityEngine.Object. Unity's ==
	/// then decides, which treats a destroyed GameObject as equal to null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
