/// <summary>
/// Exposes an OpenADcontroller MonoBehaviour to Lua scripts through the ToLua binding layer.
/// Register declares the class with MonoBehaviour as its Lua base, binds each static callback below
/// to a Lua method name, and binds five fields as getter/setter pairs. It must run against a
/// LuaState before any Lua code uses those names. Each callback reads the controller from Lua stack
/// index 1 and its arguments from index 2 onward, calls the matching controller member, pushes any
/// result, and returns the number of values pushed. C# exceptions are caught and turned into Lua
/// errors so they never cross the native boundary.
/// </summary>
public class GameWorld_GameController_OpenADcontrollerWrap
{
	/// <summary>
	/// BeginClass and EndClass must bracket every RegFunction and RegVar call; the string given to
	/// each registration is the name Lua code sees, and it need not match the C# method it is bound
	/// to.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.OpenADcontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getAdiType", getAdiType);
		L.RegFunction("CheckAdLoaded", CheckAdLoaded);
		L.RegFunction("LoadAd", LoadAd);
		L.RegFunction("LoadExpressBannerAd", LoadExpressBannerAd);
		L.RegFunction("LoadExpressInterstitialAd", LoadExpressInterstitialAd);
		L.RegFunction("LoadExpressRewardAd", LoadExpressRewardAd);
		L.RegFunction("ShowAd", ShowAd);
		L.RegFunction("ShowExpressRewardAd", ShowExpressRewardAd);
		L.RegFunction("ShowExpressBannerAd", ShowExpressBannerAd);
		L.RegFunction("GetActivity", GetActivity);
		L.RegFunction("ShowExpressInterstitialAd", ShowExpressInterstitialAd);
		L.RegFunction("GetNativeAdManager", GetNativeAdManager);
		L.RegFunction("DisposeRewardAd", DisposeRewardAd);
		L.RegFunction("DisposeIntersititialAd", DisposeIntersititialAd);
		L.RegFunction("DisposeNativeNannerAd", DisposeNativeNannerAd);
		// Registered as the __eq metamethod, so Lua's == between two values of this class runs
		// op_Equality instead of comparing references.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses the shared ToLua helper instead of a callback in this class, so
		// tostring() on a controller from Lua goes through that helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads and assigns these fields with
		// plain property syntax, such as ctrl.loadingList = t.
		L.RegVar("admobQueue", get_admobQueue, set_admobQueue);
		L.RegVar("Msg_Rewarded_Video_Rewarded", get_Msg_Rewarded_Video_Rewarded, set_Msg_Rewarded_Video_Rewarded);
		L.RegVar("Msg_Rewarded_Video_Closed", get_Msg_Rewarded_Video_Closed, set_Msg_Rewarded_Video_Closed);
		L.RegVar("Msg_Rewarded_Video_Error", get_Msg_Rewarded_Video_Error, set_Msg_Rewarded_Video_Error);
		L.RegVar("loadingList", get_loadingList, set_loadingList);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback target, which ahead-of-time compiled
	/// platforms need before a static method can be handed to the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getAdiType(System.IntPtr L)
	{
		try
		{
			// Demands exactly two stack values, the controller and the slot type; any other count
			// raises a Lua error before the controller is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			// The slot type reaches C# as a boxed enum object, so it is checked against the enum's
			// type and then unboxed by the cast.
			FenvaDex.Union.AdSlotType arg0 = (FenvaDex.Union.AdSlotType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FenvaDex.Union.AdSlotType));
			int o = obj.getAdiType(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			// Returning 1 tells Lua that one value, the integer just pushed, is the call's result.
			return 1;
		}
		catch (System.Exception e)
		{
			// The exception is converted into a Lua error, and its return value is handed back so
			// the failing Lua call unwinds instead of returning normally.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckAdLoaded(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			// luaL_checknumber yields a double and the int cast truncates toward zero, so a Lua
			// value of 2.7 becomes 2 and -1.5 becomes -1; a non-number raises a Lua error.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.CheckAdLoaded(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAd(System.IntPtr L)
	{
		try
		{
			// Lua has no overloading, so the argument count on the stack picks which defaults to
			// fill in; for example ctrl:LoadAd() gives a count of 1, and that count includes the
			// controller itself.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
				// With only the controller supplied, -1 and AdSlotType.RewardVideo are passed as
				// the two arguments.
				obj.LoadAd(-1, (FenvaDex.Union.AdSlotType)FenvaDex.Union.AdSlotType.RewardVideo);
				return 0;
			}
			else if (count == 2)
			{
				GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// With one extra argument, the caller's number is used as given and the slot type
				// still falls back to RewardVideo.
				obj.LoadAd(arg0, (FenvaDex.Union.AdSlotType)FenvaDex.Union.AdSlotType.RewardVideo);
				return 0;
			}
			else if (count == 3)
			{
				GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Only the three-value form lets Lua choose the slot type; it is checked and
				// unboxed the same way as in getAdiType.
				FenvaDex.Union.AdSlotType arg1 = (FenvaDex.Union.AdSlotType)LuaInterface.ToLua.CheckObject(L, 3, typeof(FenvaDex.Union.AdSlotType));
				obj.LoadAd(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached for a count of 0 or for 4 or more values; it raises a Lua error that
				// names the method rather than calling it.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.GameController.OpenADcontroller.LoadAd");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadExpressBannerAd(System.IntPtr L)
	{
		try
		{
			// The Express loaders take no arguments, so the controller must be the only stack
			// value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.LoadExpressBannerAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadExpressInterstitialAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.LoadExpressInterstitialAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadExpressRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.LoadExpressRewardAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAd(System.IntPtr L)
	{
		try
		{
			// Needs the controller plus one number; the number is truncated to int the same way as
			// in CheckAdLoaded.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ShowAd(arg0);
			// Returning 0 means the Lua call yields no values, because ShowAd's result is not
			// forwarded.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowExpressRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.ShowExpressRewardAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowExpressBannerAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.ShowExpressBannerAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetActivity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			// The Android Java object is pushed as ToLua userdata, so Lua can hold it and pass it
			// back to other bound C# calls.
			UnityEngine.AndroidJavaObject o = obj.GetActivity();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowExpressInterstitialAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.ShowExpressInterstitialAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNativeAdManager(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			// Handled the same way as GetActivity: the native ad manager returned by the
			// controller becomes the single Lua result.
			UnityEngine.AndroidJavaObject o = obj.GetNativeAdManager();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.DisposeRewardAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeIntersititialAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.DisposeIntersititialAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeNativeNannerAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)LuaInterface.ToLua.CheckObject<GameWorld.GameController.OpenADcontroller>(L, 1);
			obj.DisposeNativeNannerAd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needed so that Lua's == on these userdata follows Unity object equality instead of comparing
	/// references.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil or another Unity
			// object; a non-Unity value fails the cast, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == on UnityEngine.Object is used here, so a destroyed controller
			// compares equal to nil on the Lua side.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_admobQueue(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the receiver to toluaL_exception together
		// with a nil-index message, which tells a nil receiver apart from a failure inside the
		// access.
		object o = null;

		try
		{
			// ToObject performs no type check; a receiver of the wrong type makes the following
			// cast throw, and that is reported through the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			// Field reads go straight to the instance, so Lua always sees the controller's current
			// queue reference, which may be null if it was never set.
			System.Collections.Generic.Queue<System.Action> ret = obj.admobQueue;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index admobQueue on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Msg_Rewarded_Video_Rewarded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			int ret = obj.Msg_Rewarded_Video_Rewarded;
			// The message id is pushed as a Lua integer, so scripts can compare it directly with
			// numeric values.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Rewarded on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Msg_Rewarded_Video_Closed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			int ret = obj.Msg_Rewarded_Video_Closed;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Closed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Msg_Rewarded_Video_Error(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			int ret = obj.Msg_Rewarded_Video_Error;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Error on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadingList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			bool[] ret = obj.loadingList;
			// The bool[] overload of Push is used so the array reaches Lua in the form ToLua gives
			// bool arrays.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingList on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_admobQueue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			// The new value must be a Queue<System.Action>; CheckObject raises a Lua error for any
			// other type before the field is assigned.
			System.Collections.Generic.Queue<System.Action> arg0 = (System.Collections.Generic.Queue<System.Action>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.Queue<System.Action>>(L, 2);
			// Replaces the controller's queue reference outright, so actions waiting in the
			// previous queue are no longer reached through this field.
			obj.admobQueue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index admobQueue on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Msg_Rewarded_Video_Rewarded(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			// Fractional values are truncated when stored, so assigning 3.9 from Lua stores 3; a
			// non-number raises a Lua error and the field is left unchanged.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Msg_Rewarded_Video_Rewarded = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Rewarded on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Msg_Rewarded_Video_Closed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Msg_Rewarded_Video_Closed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Closed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Msg_Rewarded_Video_Error(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Msg_Rewarded_Video_Error = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Msg_Rewarded_Video_Error on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadingList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameWorld.GameController.OpenADcontroller obj = (GameWorld.GameController.OpenADcontroller)o;
			// The Lua value at index 2 must convert to a bool array, or CheckBoolArray raises and
			// the field keeps its old array.
			bool[] arg0 = LuaInterface.ToLua.CheckBoolArray(L, 2);
			// The whole array is swapped, so the controller reads this array and its length from
			// now on.
			obj.loadingList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingList on a nil value");
		}
	}
}
