/*
 * Exposes the Audiocontroller MonoBehaviour to Lua through ToLua. Register declares the class with
 * MonoBehaviour as its base and binds each Lua-visible name to a static callback below. Every
 * callback reads its arguments from the Lua stack, calls the matching member on the C# object,
 * pushes any result and returns how many values it pushed. Exceptions raised inside a callback are
 * caught and passed to toluaL_exception, so they reach the calling script as Lua errors instead of
 * crossing the native boundary. Register must run on a LuaState before Lua code can use these
 * names.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_AudiocontrollerWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls must stay between BeginClass and EndClass so the names are
	/// attached to this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.Audiocontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SoundPlay", SoundPlay);
		L.RegFunction("getPlayNum", getPlayNum);
		L.RegFunction("PlayClipEndForLoop", PlayClipEndForLoop);
		L.RegFunction("SoundPause", SoundPause);
		L.RegFunction("SoundAllPause", SoundAllPause);
		L.RegFunction("SoundStop", SoundStop);
		L.RegFunction("BGMSetVolume", BGMSetVolume);
		L.RegFunction("BGMPlay", BGMPlay);
		L.RegFunction("BGMPause", BGMPause);
		L.RegFunction("BGMStop", BGMStop);
		L.RegFunction("BGMReplay", BGMReplay);
		// __eq routes Lua's == on two wrapped objects through op_Equality below, and __tostring
		// uses ToLua's shared formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. Instance is static, while MaxAudioCount and
		// ResourcePath are read and written per object.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("MaxAudioCount", get_MaxAudioCount, set_MaxAudioCount);
		L.RegVar("ResourcePath", get_ResourcePath, set_ResourcePath);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a target for native code to call back into, which
	/// ahead-of-time compiled platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SoundPlay(IntPtr L)
	{
		try
		{
			// A colon-syntax call puts the object in slot 1, so the count includes it. For
			// example, obj:SoundPlay(name, clip) gives 3 and selects the two-argument overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				obj.SoundPlay(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				// Lua numbers arrive as doubles and are narrowed to float here.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.SoundPlay(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The five-value form adds a boolean, and luaL_checkboolean raises a Lua error if
				// slot 5 holds anything else.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SoundPlay(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count ends here with a Lua error that names the method. A call with
				// only the name, giving a count of 2, is one example.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.GameController.Audiocontroller.SoundPlay");
			}
		}
		catch(Exception e)
		{
			// Turns the caught C# exception into a Lua error for the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPlayNum(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly two values were passed: the object and the name.
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int o = obj.getPlayNum(arg0);
			// The int result is pushed, and returning 1 tells Lua that one value is on the stack.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayClipEndForLoop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlayClipEndForLoop(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SoundPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SoundPause(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SoundAllPause(IntPtr L)
	{
		try
		{
			// Only the object is expected, so any extra argument is rejected.
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			obj.SoundAllPause();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SoundStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SoundStop(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGMSetVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			// The volume is read as a Lua number and narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.BGMSetVolume(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGMPlay(IntPtr L)
	{
		try
		{
			// Uses the same count-based dispatch as SoundPlay with 3, 4 or 5 stack values. Unlike
			// SoundPlay, the five-value form takes a second float rather than a boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				obj.BGMPlay(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.BGMPlay(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioClip));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.BGMPlay(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.GameController.Audiocontroller.BGMPlay");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGMPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			obj.BGMPause();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGMStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			obj.BGMStop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGMReplay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 1);
			obj.BGMReplay();
			return 0;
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
			// ToObject does not enforce a type on the Lua side. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch block reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so Unity's rules apply instead of plain
			// reference equality. Under those rules, a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Static property, so no stack slot is read and the current Instance is pushed.
			ToLua.Push(L, GameWorld.GameController.Audiocontroller.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxAudioCount(IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception along with
		// the nil-index message. If Lua passes nil, the cast yields null and reading the property
		// throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)o;
			int ret = obj.MaxAudioCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxAudioCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourcePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)o;
			string ret = obj.ResourcePath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourcePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// The static setter takes the new value from slot 2, and slot 1 is not read.
			GameWorld.GameController.Audiocontroller arg0 = (GameWorld.GameController.Audiocontroller)ToLua.CheckObject<GameWorld.GameController.Audiocontroller>(L, 2);
			GameWorld.GameController.Audiocontroller.Instance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxAudioCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)o;
			// Casting the Lua double to int drops the fraction toward zero, so 2.9 stores 2 and
			// -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxAudioCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxAudioCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourcePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Audiocontroller obj = (GameWorld.GameController.Audiocontroller)o;
			// CheckString raises a Lua error if slot 2 cannot be read as a string, and the path is
			// left unchanged in that case.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ResourcePath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourcePath on a nil value");
		}
	}
}
