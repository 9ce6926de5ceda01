/// <summary>
/// Exposes the static members of UnityEngine.Handheld to Lua scripts through tolua. Register sets
/// up the binding: it opens a class table bound to the Handheld type, attaches each static callback
/// under its Lua name, and closes the table with EndClass. At call time, each callback reads its
/// arguments from the Lua stack passed as L, calls the matching Handheld method, pushes any result
/// and returns how many values it pushed. Any C# exception raised inside a callback is caught and
/// handed to toluaL_exception, and its return value is what Lua receives.
/// </summary>
public class UnityEngine_HandheldWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Begins the class table with System.Object as its base; every RegFunction below lands in
		// this table until EndClass closes it, so new registrations must sit between these two
		// calls.
		L.BeginClass(typeof(UnityEngine.Handheld), typeof(System.Object), null);
		L.RegFunction("PlayFullScreenMovie", PlayFullScreenMovie);
		L.RegFunction("Vibrate", Vibrate);
		L.RegFunction("GetActivityIndicatorStyle", GetActivityIndicatorStyle);
		L.RegFunction("StartActivityIndicator", StartActivityIndicator);
		L.RegFunction("StopActivityIndicator", StopActivityIndicator);
		L.RegFunction("ClearShaderCache", ClearShaderCache);
		// Lua-side constructor; calling New with any argument reaches the throw branch below.
		L.RegFunction("New", _CreateUnityEngine_Handheld);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be handed to native Lua as a callback on ahead-of-time
	/// compiled platforms; every callback in both classes carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Handheld(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack, which alone decides the
			// branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Handheld obj = new UnityEngine.Handheld();
				LuaInterface.ToLua.PushSealed(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Handheld.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayFullScreenMovie(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen only by argument count: PlayFullScreenMovie("intro.mp4", c)
			// has count 2 and takes the string-plus-colour branch, while a count of 0 or above 4
			// reaches the throw.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				bool o = UnityEngine.Handheld.PlayFullScreenMovie(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				bool o = UnityEngine.Handheld.PlayFullScreenMovie(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				// Enum arguments are fetched as objects checked against the enum type, then cast.
				UnityEngine.FullScreenMovieControlMode arg2 = (UnityEngine.FullScreenMovieControlMode)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.FullScreenMovieControlMode));
				bool o = UnityEngine.Handheld.PlayFullScreenMovie(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.FullScreenMovieControlMode arg2 = (UnityEngine.FullScreenMovieControlMode)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.FullScreenMovieControlMode));
				UnityEngine.FullScreenMovieScalingMode arg3 = (UnityEngine.FullScreenMovieScalingMode)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.FullScreenMovieScalingMode));
				bool o = UnityEngine.Handheld.PlayFullScreenMovie(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Handheld.PlayFullScreenMovie");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Vibrate(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount(L, 0) makes any extra argument an error instead of ignoring it.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Handheld.Vibrate();
			// Returns 0 because nothing is pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetActivityIndicatorStyle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = UnityEngine.Handheld.GetActivityIndicatorStyle();
			// The style comes back as a plain int and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartActivityIndicator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Handheld.StartActivityIndicator();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopActivityIndicator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Handheld.StopActivityIndicator();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearShaderCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Handheld.ClearShaderCache();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
