/*
 * Exposes Unity Timeline's TimelineClip to Lua scripts through the ToLua binding layer. Register
 * runs once against a LuaState and maps Lua names to static callbacks. Lua later invokes those
 * callbacks with a raw state pointer. Every callback follows the same path: read the clip and any
 * argument from the Lua stack, call the real TimelineClip member, push the result back, and report
 * how many values it pushed. No state is kept between calls; the clip object lives on the Lua
 * stack, and any .NET exception is turned into a Lua error by LuaDLL.toluaL_exception instead of
 * escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the binding callbacks; it is never instantiated, and every callback is a
/// static method that takes the Lua state pointer as its only parameter.
/// </summary>
public class UnityEngine_Timeline_TimelineClipWrap
{
	/// <summary>
	/// Must run while the LuaState is open for registration, so that TimelineClip is known to Lua
	/// before any script reads a clip's fields or calls its methods.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for TimelineClip with System.Object as its base, so every
		// RegFunction and RegVar call until EndClass attaches to this type.
		L.BeginClass(typeof(UnityEngine.Timeline.TimelineClip), typeof(System.Object));
		// Method entries: Lua code calls these as clip:Name(t), and each callback expects the clip
		// at stack index 1 and the time at index 2.
		L.RegFunction("EvaluateMixOut", EvaluateMixOut);
		L.RegFunction("EvaluateMixIn", EvaluateMixIn);
		L.RegFunction("ToLocalTime", ToLocalTime);
		L.RegFunction("ToLocalTimeUnbound", ToLocalTimeUnbound);
		L.RegFunction("IsExtrapolatedTime", IsExtrapolatedTime);
		L.RegFunction("IsPreExtrapolatedTime", IsPreExtrapolatedTime);
		L.RegFunction("IsPostExtrapolatedTime", IsPostExtrapolatedTime);
		// Routes Lua's tostring(clip) to ToLua's shared op_ToString handler rather than to a
		// callback in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Static constants: their getters ignore the stack and read TimelineClip's static fields,
		// so they can be read without a clip instance.
		L.RegVar("kDefaultClipCaps", get_kDefaultClipCaps, null);
		L.RegVar("kDefaultClipDurationInSeconds", get_kDefaultClipDurationInSeconds, null);
		L.RegVar("kTimeScaleMin", get_kTimeScaleMin, null);
		L.RegVar("kTimeScaleMax", get_kTimeScaleMax, null);
		// A null setter makes the field read-only from Lua; only the entries that pass a set_
		// callback can be assigned.
		L.RegVar("hasPreExtrapolation", get_hasPreExtrapolation, null);
		L.RegVar("hasPostExtrapolation", get_hasPostExtrapolation, null);
		// Read and write entry: reading clip.timeScale calls get_timeScale, and clip.timeScale = 2
		// calls set_timeScale with the clip at index 1 and 2 at index 2.
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.RegVar("start", get_start, set_start);
		L.RegVar("duration", get_duration, set_duration);
		// The end field has no setter here, so Lua code changes a clip's span only through start
		// and duration.
		L.RegVar("end", get_end, null);
		L.RegVar("clipIn", get_clipIn, set_clipIn);
		L.RegVar("displayName", get_displayName, set_displayName);
		L.RegVar("clipAssetDuration", get_clipAssetDuration, null);
		L.RegVar("curves", get_curves, null);
		L.RegVar("asset", get_asset, set_asset);
		L.RegVar("parentTrack", get_parentTrack, set_parentTrack);
		L.RegVar("easeInDuration", get_easeInDuration, set_easeInDuration);
		L.RegVar("easeOutDuration", get_easeOutDuration, set_easeOutDuration);
		// The Lua field name matches the TimelineClip property name exactly, so scripts must use
		// this same spelling.
		L.RegVar("eastOutTime", get_eastOutTime, null);
		L.RegVar("blendInDuration", get_blendInDuration, set_blendInDuration);
		L.RegVar("blendOutDuration", get_blendOutDuration, set_blendOutDuration);
		L.RegVar("blendInCurveMode", get_blendInCurveMode, set_blendInCurveMode);
		L.RegVar("blendOutCurveMode", get_blendOutCurveMode, set_blendOutCurveMode);
		L.RegVar("hasBlendIn", get_hasBlendIn, null);
		L.RegVar("hasBlendOut", get_hasBlendOut, null);
		L.RegVar("mixInCurve", get_mixInCurve, set_mixInCurve);
		L.RegVar("mixInPercentage", get_mixInPercentage, null);
		L.RegVar("mixInDuration", get_mixInDuration, null);
		L.RegVar("mixOutCurve", get_mixOutCurve, set_mixOutCurve);
		L.RegVar("mixOutTime", get_mixOutTime, null);
		L.RegVar("mixOutDuration", get_mixOutDuration, null);
		L.RegVar("mixOutPercentage", get_mixOutPercentage, null);
		L.RegVar("recordable", get_recordable, null);
		L.RegVar("exposedParameters", get_exposedParameters, null);
		L.RegVar("clipCaps", get_clipCaps, null);
		L.RegVar("animationClip", get_animationClip, null);
		L.RegVar("postExtrapolationMode", get_postExtrapolationMode, null);
		L.RegVar("preExtrapolationMode", get_preExtrapolationMode, null);
		L.RegVar("extrapolatedStart", get_extrapolatedStart, null);
		L.RegVar("extrapolatedDuration", get_extrapolatedDuration, null);
		// Closes the class table opened by BeginClass; later registrations would no longer attach
		// to TimelineClip.
		L.EndClass();
	}

	/// <summary>
	/// Binding for EvaluateMixOut. For a Lua call clip:EvaluateMixOut(3.0), the colon syntax places
	/// clip at index 1 and 3.0 at index 2. A dot call clip.EvaluateMixOut(3.0) supplies only one
	/// value, so it fails the argument count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EvaluateMixOut(IntPtr L)
	{
		try
		{
			// Checks that the call supplied two stack values, the clip and the time, before
			// anything is read from the stack.
			ToLua.CheckArgsCount(L, 2);
			// Unlike the property getters, this checks the type at index 1, so passing a non-clip
			// value fails here and does not reach the cast.
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			// Rejects a value at index 2 that is not a number; Lua numbers arrive as double, which
			// matches the parameter type.
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			// The result is a single-precision float. It widens to double when pushed, so a weight
			// such as 0.1f reaches Lua as about 0.10000000149 rather than exactly 0.1.
			System.Single o = obj.EvaluateMixOut(arg0);
			LuaDLL.lua_pushnumber(L, o);
			// Returning 1 tells Lua that one result, the pushed weight, is on the stack.
			return 1;
		}
		catch (Exception e)
		{
			// Any exception, including a failed argument check, is converted into a Lua error
			// here. This keeps .NET exceptions from unwinding through the native Lua call frame.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same stack layout and float widening as EvaluateMixOut, but it calls EvaluateMixIn on the
	/// clip at index 1 with the time at index 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EvaluateMixIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.EvaluateMixIn(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts a time passed from Lua with ToLocalTime. The result is already a double, so it
	/// reaches Lua at full precision.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToLocalTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Double o = obj.ToLocalTime(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern as ToLocalTime, but it calls the unbound variant. The argument is passed
	/// through unchanged, and any limits on the result come only from TimelineClip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToLocalTimeUnbound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Double o = obj.ToLocalTimeUnbound(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns a Lua boolean. A call such as clip:IsExtrapolatedTime(10) pushes true or false,
	/// never nil, and reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsExtrapolatedTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.IsExtrapolatedTime(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same stack layout as IsExtrapolatedTime, with the check delegated to IsPreExtrapolatedTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsPreExtrapolatedTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.IsPreExtrapolatedTime(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same stack layout as IsExtrapolatedTime, with the check delegated to IsPostExtrapolatedTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsPostExtrapolatedTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)ToLua.CheckObject<UnityEngine.Timeline.TimelineClip>(L, 1);
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.IsPostExtrapolatedTime(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static getter: it reads nothing from the stack. For that reason its catch uses the
	/// two-argument exception overload, with no receiver object or nil message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_kDefaultClipCaps(IntPtr L)
	{
		try
		{
			// ClipCaps is not a plain number or boolean, so it goes through the general ToLua.Push
			// instead of a lua_push call.
			ToLua.Push(L, UnityEngine.Timeline.TimelineClip.kDefaultClipCaps);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static numeric constant, pushed as a Lua number. No clip instance is needed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_kDefaultClipDurationInSeconds(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, UnityEngine.Timeline.TimelineClip.kDefaultClipDurationInSeconds);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static lower bound for time scale, exposed read-only. Nothing here applies it to values
	/// assigned through set_timeScale.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_kTimeScaleMin(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, UnityEngine.Timeline.TimelineClip.kTimeScaleMin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static upper bound for time scale, exposed read-only. Like the lower bound, nothing in this
	/// binding checks assigned values against it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_kTimeScaleMax(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, UnityEngine.Timeline.TimelineClip.kTimeScaleMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance getter pattern shared by the get_ callbacks below: index 1 holds the clip, exactly
	/// one value is pushed, and errors are reported with the property name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hasPreExtrapolation(IntPtr L)
	{
		// Declared outside the try so the catch can pass the receiver to toluaL_exception. The
		// receiver is still null if reading it failed or the Lua value was nil.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil receiver leaves obj null, so the member
			// access below throws, and a value of another type makes the cast throw.
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Boolean ret = obj.hasPreExtrapolation;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passes the receiver and a message naming the property. A script that reads
			// hasPreExtrapolation on a nil value therefore gets an error that mentions that field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasPreExtrapolation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hasPostExtrapolation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Boolean ret = obj.hasPostExtrapolation;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasPostExtrapolation on a nil value");
		}
	}

	/// <summary>
	/// Reads the clip's current time scale as a double. The matching setter, set_timeScale, writes
	/// to the same property.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.timeScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.start;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.duration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	/// <summary>
	/// end is read-only here. With start 2 and duration 3, for example, a script sets start and
	/// duration and reads end as whatever TimelineClip computes from them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_end(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.end;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index end on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clipIn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.clipIn;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipIn on a nil value");
		}
	}

	/// <summary>
	/// Pushes the display name as a Lua string; the nil-receiver error handling is the same as in
	/// the numeric getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_displayName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.String ret = obj.displayName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index displayName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clipAssetDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.clipAssetDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipAssetDuration on a nil value");
		}
	}

	/// <summary>
	/// curves is an AnimationClip, so it is pushed with PushSealed as a userdata object rather than
	/// as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curves(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationClip ret = obj.curves;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curves on a nil value");
		}
	}

	/// <summary>
	/// asset is typed only as UnityEngine.Object, so it uses the general Push, which is left to
	/// pick the Lua representation at runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_asset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Object ret = obj.asset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asset on a nil value");
		}
	}

	/// <summary>
	/// Returns the TrackAsset that owns this clip, using the general Push like asset.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_parentTrack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TrackAsset ret = obj.parentTrack;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentTrack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeInDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.easeInDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeInDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_easeOutDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.easeOutDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeOutDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_eastOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.eastOutTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eastOutTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blendInDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.blendInDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendInDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blendOutDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.blendOutDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendOutDuration on a nil value");
		}
	}

	/// <summary>
	/// Enum getter: the BlendCurveMode value goes through ToLua.Push instead of being pushed as a
	/// raw number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blendInCurveMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.BlendCurveMode ret = obj.blendInCurveMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendInCurveMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blendOutCurveMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.BlendCurveMode ret = obj.blendOutCurveMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendOutCurveMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hasBlendIn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Boolean ret = obj.hasBlendIn;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasBlendIn on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hasBlendOut(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Boolean ret = obj.hasBlendOut;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hasBlendOut on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixInCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationCurve ret = obj.mixInCurve;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixInCurve on a nil value");
		}
	}

	/// <summary>
	/// A float property: like EvaluateMixIn, it widens to double on the push, so small rounding
	/// digits can appear on the Lua side.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixInPercentage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Single ret = obj.mixInPercentage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixInPercentage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixInDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.mixInDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixInDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixOutCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationCurve ret = obj.mixOutCurve;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixOutCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.mixOutTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixOutTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixOutDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.mixOutDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixOutDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mixOutPercentage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Single ret = obj.mixOutPercentage;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixOutPercentage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_recordable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Boolean ret = obj.recordable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index recordable on a nil value");
		}
	}

	/// <summary>
	/// Pushes the list object itself with PushSealed; scripts receive a .NET List&lt;string&gt;
	/// userdata rather than a Lua table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_exposedParameters(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Collections.Generic.List<System.String> ret = obj.exposedParameters;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index exposedParameters on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clipCaps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.ClipCaps ret = obj.clipCaps;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipCaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_animationClip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationClip ret = obj.animationClip;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index animationClip on a nil value");
		}
	}

	/// <summary>
	/// Enum getter for post-extrapolation. Like blendInCurveMode, it is pushed with ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_postExtrapolationMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.ClipExtrapolation ret = obj.postExtrapolationMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index postExtrapolationMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preExtrapolationMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.ClipExtrapolation ret = obj.preExtrapolationMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preExtrapolationMode on a nil value");
		}
	}

	/// <summary>
	/// Read-only double; there is no setter, so the value can only change through other clip
	/// properties.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_extrapolatedStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.extrapolatedStart;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index extrapolatedStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_extrapolatedDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double ret = obj.extrapolatedDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index extrapolatedDuration on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern shared by the set_ callbacks below. For clip.timeScale = 2, Lua places the
	/// clip at index 1 and the new value at index 2. The callback returns 0 because an assignment
	/// produces no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			// The receiver is read before the value is checked. If index 2 is not a number, the
			// error path still has the clip in o.
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.timeScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.start = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_clipIn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.clipIn = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipIn on a nil value");
		}
	}

	/// <summary>
	/// CheckString requires a string at index 2 before the name is assigned to the clip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_displayName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.displayName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index displayName on a nil value");
		}
	}

	/// <summary>
	/// The new asset must pass CheckObject as a UnityEngine.Object. A value of another type is
	/// rejected before the property is touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_asset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.asset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asset on a nil value");
		}
	}

	/// <summary>
	/// Assigns the owning track after CheckObject confirms that index 2 holds a TrackAsset. Any
	/// bookkeeping beyond the assignment is left to TimelineClip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_parentTrack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TrackAsset arg0 = (UnityEngine.Timeline.TrackAsset)ToLua.CheckObject<UnityEngine.Timeline.TrackAsset>(L, 2);
			obj.parentTrack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parentTrack on a nil value");
		}
	}

	/// <summary>
	/// Numeric setter for easeInDuration; it uses the same checknumber path as set_timeScale.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_easeInDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.easeInDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeInDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_easeOutDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.easeOutDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index easeOutDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blendInDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.blendInDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendInDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blendOutDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			System.Double arg0 = (System.Double)LuaDLL.luaL_checknumber(L, 2);
			obj.blendOutDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendOutDuration on a nil value");
		}
	}

	/// <summary>
	/// Enum setter: this overload of CheckObject takes a runtime Type rather than a generic type
	/// argument, and its result is cast to BlendCurveMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blendInCurveMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.BlendCurveMode arg0 = (UnityEngine.Timeline.TimelineClip.BlendCurveMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.Timeline.TimelineClip.BlendCurveMode));
			obj.blendInCurveMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendInCurveMode on a nil value");
		}
	}

	/// <summary>
	/// Same check and cast as set_blendInCurveMode, but it writes blendOutCurveMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blendOutCurveMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.Timeline.TimelineClip.BlendCurveMode arg0 = (UnityEngine.Timeline.TimelineClip.BlendCurveMode)ToLua.CheckObject(L, 2, typeof(UnityEngine.Timeline.TimelineClip.BlendCurveMode));
			obj.blendOutCurveMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendOutCurveMode on a nil value");
		}
	}

	/// <summary>
	/// Replaces the mix-in curve with the AnimationCurve at index 2, after CheckObject confirms the
	/// type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mixInCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.mixInCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixInCurve on a nil value");
		}
	}

	/// <summary>
	/// Same as set_mixInCurve, but for the mix-out curve. There is no setter for the percentage or
	/// duration values that scripts read alongside the curve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mixOutCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Timeline.TimelineClip obj = (UnityEngine.Timeline.TimelineClip)o;
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.mixOutCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mixOutCurve on a nil value");
		}
	}
}
