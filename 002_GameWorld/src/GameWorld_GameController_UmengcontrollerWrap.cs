/*
 * Gives Lua scripts the Umengcontroller component's Event method along with __eq and __tostring,
 * all attached by Register between BeginClass and EndClass. Event picks a C# overload by how many
 * arguments the caller passed, self included.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for Umengcontroller, registered with MonoBehaviour as base.
/// </summary>
public class GameWorld_GameController_UmengcontrollerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.Umengcontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Event", Event);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Event(IntPtr L)
	{
		try
		{
			// The count is read rather than checked against one value, because two counts are
			// valid and each picks its own overload.
			int count = LuaDLL.lua_gettop(L);

			// Self and the event name, or self, the name and a sub-event.
			if (count == 2)
			{
				GameWorld.GameController.Umengcontroller obj = (GameWorld.GameController.Umengcontroller)ToLua.CheckObject<GameWorld.GameController.Umengcontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.Event(arg0);
				return 0;
			}
			else if (count == 3)
			{
				GameWorld.GameController.Umengcontroller obj = (GameWorld.GameController.Umengcontroller)ToLua.CheckObject<GameWorld.GameController.Umengcontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.Event(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as self alone or four values, raises a Lua error that
				// names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.GameController.Umengcontroller.Event");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// An operand that is not a UnityEngine.Object throws on the cast and becomes a Lua
			// error. Otherwise the result comes from UnityEngine.Object's equality operator.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
