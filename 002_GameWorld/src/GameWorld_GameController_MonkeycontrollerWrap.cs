/*
 * Exposes the Monkeycontroller component to Lua scripts through the ToLua binding layer. Register
 * builds a class table that names MonoBehaviour as its base and adds eight method wrappers, an
 * equality and a tostring metamethod, and a getter/setter pair for each of twenty-nine fields.
 * Each wrapper is a static callback that reads its arguments off the Lua stack by position, with
 * the controller itself at index 1, calls into the component, pushes any result and returns how
 * many values it left for Lua. Every callback catches C# exceptions and turns them into Lua errors
 * instead of letting them unwind into native code. Register must run on a LuaState before any
 * script touches the class.
 */
using System;
using LuaInterface;

/// <summary>
/// The class keeps no state of its own; every read and write goes to the Monkeycontroller instance
/// passed in from Lua, so a script's field assignment changes the live component directly.
/// </summary>
public class GameWorld_GameController_MonkeycontrollerWrap
{
	public static void Register(LuaState L)
	{
		// Names MonoBehaviour as this class's base in the binding. Every RegFunction and RegVar
		// below must come between this call and EndClass to end up on this class table.
		L.BeginClass(typeof(GameWorld.GameController.Monkeycontroller), typeof(UnityEngine.MonoBehaviour));
		// Lua sees each method under exactly the string given here, so renaming a C# method means
		// updating the string, the wrapper and any scripts together.
		L.RegFunction("Reset", Reset);
		L.RegFunction("setBlockTop", setBlockTop);
		L.RegFunction("changeRopeTimes", changeRopeTimes);
		L.RegFunction("changeLife", changeLife);
		L.RegFunction("SetDeadFallHeight", SetDeadFallHeight);
		L.RegFunction("changeCurHight", changeCurHight);
		L.RegFunction("addForce", addForce);
		L.RegFunction("JumpStar", JumpStar);
		// Binding __eq to op_Equality makes Lua's == run the UnityEngine.Object comparison instead
		// of comparing raw userdata.
		L.RegFunction("__eq", op_Equality);
		// Uses the shared ToLua tostring handler; no class-specific text is produced here.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback: reading
		// obj._camera in Lua runs get__camera, and assigning to it runs set__camera.
		L.RegVar("_camera", get__camera, set__camera);
		L.RegVar("_force", get__force, set__force);
		L.RegVar("_extraforce", get__extraforce, set__extraforce);
		L.RegVar("_rigid", get__rigid, set__rigid);
		L.RegVar("_animator", get__animator, set__animator);
		L.RegVar("_isDie", get__isDie, set__isDie);
		L.RegVar("_ropeObj", get__ropeObj, set__ropeObj);
		L.RegVar("_forceX", get__forceX, set__forceX);
		L.RegVar("_forceY", get__forceY, set__forceY);
		L.RegVar("_noJump", get__noJump, set__noJump);
		L.RegVar("_figerTime", get__figerTime, set__figerTime);
		L.RegVar("_jumpStatus", get__jumpStatus, set__jumpStatus);
		L.RegVar("_cameraFollow", get__cameraFollow, set__cameraFollow);
		L.RegVar("_ropeNum", get__ropeNum, set__ropeNum);
		// The _life, _curHight and _ropeNum fields are exposed for direct reads and writes as well
		// as through changeLife, changeCurHight and changeRopeTimes. A script that assigns the
		// field skips whatever those methods do.
		L.RegVar("_life", get__life, set__life);
		L.RegVar("_curHight", get__curHight, set__curHight);
		L.RegVar("_monkey", get__monkey, set__monkey);
		L.RegVar("_bgBlockLeft", get__bgBlockLeft, set__bgBlockLeft);
		L.RegVar("_bgBlockRight", get__bgBlockRight, set__bgBlockRight);
		L.RegVar("_bgBlockTop", get__bgBlockTop, set__bgBlockTop);
		L.RegVar("_bgBlockBottom", get__bgBlockBottom, set__bgBlockBottom);
		L.RegVar("_bgBlockBottomHeight", get__bgBlockBottomHeight, set__bgBlockBottomHeight);
		L.RegVar("_footCollider", get__footCollider, set__footCollider);
		L.RegVar("_headCollider", get__headCollider, set__headCollider);
		L.RegVar("_cameraFollowY", get__cameraFollowY, set__cameraFollowY);
		L.RegVar("_initRope", get__initRope, set__initRope);
		// noCameraMove and jumpInit are registered without a leading underscore because the
		// wrappers access C# members with those exact names.
		L.RegVar("noCameraMove", get_noCameraMove, set_noCameraMove);
		L.RegVar("_mpb", get__mpb, set__mpb);
		L.RegVar("jumpInit", get_jumpInit, set_jumpInit);
		// Closes the class table. Registrations made after this point would not attach to
		// Monkeycontroller.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as one that native Lua code calls through a
	/// function pointer. Ahead-of-time compiled platforms need this, and every wrapper in this
	/// class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// A colon call such as obj:Reset() places only self on the stack, so exactly one value
			// is required. Any other count raises a Lua error before the component is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that index 1 holds a Monkeycontroller before the call, unlike the
			// field getters further down, which use an unchecked ToObject plus a cast.
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			obj.Reset();
			// Returns zero because Reset gives nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			// An exception from the argument reads or from Reset itself becomes a Lua error here
			// instead of crossing the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the only wrapper that picks an overload by counting arguments instead of requiring a
	/// fixed count with CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setBlockTop(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many values are on the stack, which is the argument count
			// including self.
			int count = LuaDLL.lua_gettop(L);

			// Two values means self plus one boolean, and the second parameter defaults to true.
			// For example, obj:setBlockTop(false) gives a count of 2 and calls setBlockTop(false,
			// true).
			if (count == 2)
			{
				GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
				// The value at index 2 must be a Lua boolean; a number or nil there raises an
				// error instead of being converted.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.setBlockTop(arg0, true);
				return 0;
			}
			else if (count == 3)
			{
				// Three values pass both booleans through unchanged, so obj:setBlockTop(true,
				// false) becomes setBlockTop(true, false) with no default applied.
				GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.setBlockTop(arg0, arg1);
				return 0;
			}
			// Any other count falls through to a Lua error that names the method. Examples are
			// obj:setBlockTop() with a count of 1, or four arguments.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.GameController.Monkeycontroller.setBlockTop");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one integer to changeRopeTimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeRopeTimes(IntPtr L)
	{
		try
		{
			// Two values are required: self and the count.
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// luaL_checknumber returns a double, and the int cast truncates toward zero. A Lua
			// value of 2.9 arrives as 2, and -2.9 arrives as -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.changeRopeTimes(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one integer to changeLife, with the same double-to-int truncation as
	/// changeRopeTimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeLife(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// A fractional amount loses its fraction: obj:changeLife(1.5) passes 1 and
			// obj:changeLife(-0.5) passes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.changeLife(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards an integer height to SetDeadFallHeight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDeadFallHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// The height arrives as an int, so a Lua value of 3.75 is passed as 3. Scripts that
			// need fractional heights cannot get them through this method.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDeadFallHeight(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a single-precision value to changeCurHight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeCurHight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// The double from Lua is narrowed to float, so digits beyond float precision are lost.
			// Integers above 16777216 can round to a neighbouring value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.changeCurHight(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a two-component vector to addForce.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addForce(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// ToVector2 reads a Vector2 value from index 2. Vector2 is a struct, so the component
			// gets its own copy and cannot change the Lua-side value.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.addForce(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards two vectors and a number to JumpStar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpStar(IntPtr L)
	{
		try
		{
			// Exactly four values are required: self, two Vector3 values and one number.
			ToLua.CheckArgsCount(L, 4);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject<GameWorld.GameController.Monkeycontroller>(L, 1);
			// Both vectors have the same type, so swapping them in a Lua call raises no error and
			// the component silently receives them in the other order.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			// The last number is narrowed from double to float before the call.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.JumpStar(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod that Register installs, so Lua's == on two controllers lands here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// __eq is always called with both operands, so a count other than two is rejected.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If an operand is not a UnityEngine.Object, the cast
			// throws InvalidCastException, which the catch below turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which counts a destroyed object as equal to
			// null, so it is not plain reference equality.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// Returns one value, the boolean just pushed.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The getters fetch self with ToObject and a cast instead of CheckObject, so a value of the
	/// wrong type only fails at the cast and is handled by the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__camera(IntPtr L)
	{
		// Declared outside the try so that the catch can still pass whatever ToObject returned,
		// possibly null, to toluaL_exception.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.Camera ret = obj._camera;
			// Pushes the Camera reference and returns 1, the single value that a Lua field read
			// expects.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message names the field, so the Lua error says which field read failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camera on a nil value");
		}
	}

	/// <summary>
	/// Reads the integer field and pushes it with lua_pushinteger, so Lua receives an integer, not
	/// a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__force(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._force;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Same error path as the other getters: a failure at the cast or the field read ends
			// up here with the field's name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _force on a nil value");
		}
	}

	/// <summary>
	/// Same pattern as get__force, for the separate _extraforce integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__extraforce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._extraforce;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _extraforce on a nil value");
		}
	}

	/// <summary>
	/// Returns the Rigidbody2D reference held by the controller, pushed with PushSealed like the
	/// other Unity component fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__rigid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.Rigidbody2D ret = obj._rigid;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rigid on a nil value");
		}
	}

	/// <summary>
	/// Uses ToLua.Push for the SkeletonAnimation, not the PushSealed call used by the other object
	/// getters in this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__animator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			Spine.Unity.SkeletonAnimation ret = obj._animator;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _animator on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean _isDie flag as a Lua boolean, so scripts can test it directly without
	/// comparing to a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isDie(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj._isDie;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isDie on a nil value");
		}
	}

	/// <summary>
	/// Returns the GameObject stored in _ropeObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ropeObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._ropeObj;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeObj on a nil value");
		}
	}

	/// <summary>
	/// The float field widens to a Lua double. The widening is exact, so reading after a write
	/// gives back the float-rounded value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__forceX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float ret = obj._forceX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _forceX on a nil value");
		}
	}

	/// <summary>
	/// Same float-to-double path as get__forceX, for the _forceY field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__forceY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float ret = obj._forceY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _forceY on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean _noJump flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__noJump(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj._noJump;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _noJump on a nil value");
		}
	}

	/// <summary>
	/// Pushes the integer _figerTime field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__figerTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._figerTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _figerTime on a nil value");
		}
	}

	/// <summary>
	/// Pushes _jumpStatus as a raw integer. What each value means is defined by the component, not
	/// by this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__jumpStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._jumpStatus;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _jumpStatus on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean _cameraFollow. This is a separate field from the float _cameraFollowY
	/// read further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cameraFollow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj._cameraFollow;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cameraFollow on a nil value");
		}
	}

	/// <summary>
	/// Reads _ropeNum directly from the field. This is the same value that a script can overwrite
	/// through set__ropeNum without calling changeRopeTimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ropeNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._ropeNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeNum on a nil value");
		}
	}

	/// <summary>
	/// Reads _life straight from the field, so after a changeLife call it shows whatever that
	/// method left there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__life(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int ret = obj._life;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _life on a nil value");
		}
	}

	/// <summary>
	/// Pushes the float _curHight widened to double. A value of 0.1f comes back as
	/// 0.100000001490116 and not as 0.1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__curHight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float ret = obj._curHight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curHight on a nil value");
		}
	}

	/// <summary>
	/// Returns the GameObject held in _monkey.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__monkey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._monkey;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkey on a nil value");
		}
	}

	/// <summary>
	/// The four _bgBlock getters share one pattern: each returns the GameObject reference stored in
	/// its own field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgBlockLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._bgBlockLeft;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockLeft on a nil value");
		}
	}

	/// <summary>
	/// Returns the GameObject stored in _bgBlockRight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgBlockRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._bgBlockRight;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockRight on a nil value");
		}
	}

	/// <summary>
	/// Returns the GameObject stored in _bgBlockTop. The method setBlockTop is a separate entry
	/// point and is not called from here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgBlockTop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._bgBlockTop;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockTop on a nil value");
		}
	}

	/// <summary>
	/// Returns the GameObject stored in _bgBlockBottom.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgBlockBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject ret = obj._bgBlockBottom;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockBottom on a nil value");
		}
	}

	/// <summary>
	/// Pushes the float _bgBlockBottomHeight widened to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgBlockBottomHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float ret = obj._bgBlockBottomHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockBottomHeight on a nil value");
		}
	}

	/// <summary>
	/// Returns the CircleCollider2D stored in _footCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__footCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.CircleCollider2D ret = obj._footCollider;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _footCollider on a nil value");
		}
	}

	/// <summary>
	/// Returns the CircleCollider2D stored in _headCollider, which is a different field from
	/// _footCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__headCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.CircleCollider2D ret = obj._headCollider;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _headCollider on a nil value");
		}
	}

	/// <summary>
	/// Pushes the float _cameraFollowY widened to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__cameraFollowY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float ret = obj._cameraFollowY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cameraFollowY on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean _initRope flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__initRope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj._initRope;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _initRope on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean noCameraMove member, which is registered under its unprefixed name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noCameraMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj.noCameraMove;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index noCameraMove on a nil value");
		}
	}

	/// <summary>
	/// Returns the MaterialPropertyBlock held in _mpb.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mpb(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.MaterialPropertyBlock ret = obj._mpb;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mpb on a nil value");
		}
	}

	/// <summary>
	/// Pushes the boolean jumpInit member. This is the last getter, and it has the same nil-index
	/// error path as the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_jumpInit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool ret = obj.jumpInit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpInit on a nil value");
		}
	}

	/// <summary>
	/// The setters take self from index 1 and the new value from index 2. They assign the field
	/// directly and call no component method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			// CheckObject type-checks index 2 against Camera. A value of another type throws
			// before the assignment, so the field keeps its old value.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj._camera = arg0;
			// Returns zero because a Lua assignment expects no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _camera on a nil value");
		}
	}

	/// <summary>
	/// Truncates the Lua number to int before storing it, so setting _force to 7.8 stores 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__force(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._force = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _force on a nil value");
		}
	}

	/// <summary>
	/// Same truncation as set__force: assigning -1.5 to _extraforce stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__extraforce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._extraforce = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _extraforce on a nil value");
		}
	}

	/// <summary>
	/// Only a Rigidbody2D is accepted for _rigid; any other type raises an error and leaves the
	/// field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rigid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.Rigidbody2D arg0 = (UnityEngine.Rigidbody2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rigidbody2D));
			obj._rigid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rigid on a nil value");
		}
	}

	/// <summary>
	/// Uses the generic CheckObject to type-check the SkeletonAnimation before storing it in
	/// _animator.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__animator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			Spine.Unity.SkeletonAnimation arg0 = (Spine.Unity.SkeletonAnimation)ToLua.CheckObject<Spine.Unity.SkeletonAnimation>(L, 2);
			obj._animator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _animator on a nil value");
		}
	}

	/// <summary>
	/// The value must be a Lua boolean. A number such as 0 or 1 is rejected, not read as false or
	/// true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isDie(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._isDie = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isDie on a nil value");
		}
	}

	/// <summary>
	/// Stores the checked GameObject in _ropeObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ropeObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._ropeObj = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeObj on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua double to float when storing _forceX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__forceX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._forceX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _forceX on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua double to float when storing _forceY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__forceY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._forceY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _forceY on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean for _noJump.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__noJump(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._noJump = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _noJump on a nil value");
		}
	}

	/// <summary>
	/// Truncates to int when storing _figerTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__figerTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._figerTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _figerTime on a nil value");
		}
	}

	/// <summary>
	/// Stores any integer into _jumpStatus. Nothing here limits it to the values the component
	/// uses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__jumpStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._jumpStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _jumpStatus on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean for _cameraFollow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cameraFollow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._cameraFollow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cameraFollow on a nil value");
		}
	}

	/// <summary>
	/// Writes _ropeNum directly and does not call changeRopeTimes. Anything that method does beyond
	/// setting the field does not happen on this path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ropeNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._ropeNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeNum on a nil value");
		}
	}

	/// <summary>
	/// Writes _life directly without calling changeLife. For example, assigning 0 here only stores
	/// the number, and no other logic in changeLife runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__life(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._life = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _life on a nil value");
		}
	}

	/// <summary>
	/// Writes _curHight directly as a float and does not call changeCurHight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__curHight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._curHight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _curHight on a nil value");
		}
	}

	/// <summary>
	/// Stores the checked GameObject in _monkey.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__monkey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._monkey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkey on a nil value");
		}
	}

	/// <summary>
	/// The four _bgBlock setters each type-check a GameObject at index 2 before replacing their own
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgBlockLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._bgBlockLeft = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockLeft on a nil value");
		}
	}

	/// <summary>
	/// Stores the checked GameObject in _bgBlockRight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgBlockRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._bgBlockRight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockRight on a nil value");
		}
	}

	/// <summary>
	/// Stores the checked GameObject in _bgBlockTop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgBlockTop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._bgBlockTop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockTop on a nil value");
		}
	}

	/// <summary>
	/// Stores the checked GameObject in _bgBlockBottom.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgBlockBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._bgBlockBottom = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockBottom on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua double to float when storing _bgBlockBottomHeight.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgBlockBottomHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._bgBlockBottomHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgBlockBottomHeight on a nil value");
		}
	}

	/// <summary>
	/// Only a CircleCollider2D is accepted for _footCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__footCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.CircleCollider2D arg0 = (UnityEngine.CircleCollider2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.CircleCollider2D));
			obj._footCollider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _footCollider on a nil value");
		}
	}

	/// <summary>
	/// Only a CircleCollider2D is accepted for _headCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__headCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.CircleCollider2D arg0 = (UnityEngine.CircleCollider2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.CircleCollider2D));
			obj._headCollider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _headCollider on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua double to float when storing _cameraFollowY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__cameraFollowY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj._cameraFollowY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cameraFollowY on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean for _initRope.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__initRope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._initRope = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _initRope on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean for the noCameraMove member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noCameraMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.noCameraMove = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index noCameraMove on a nil value");
		}
	}

	/// <summary>
	/// Type-checks a MaterialPropertyBlock before storing it in _mpb.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mpb(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			UnityEngine.MaterialPropertyBlock arg0 = (UnityEngine.MaterialPropertyBlock)ToLua.CheckObject(L, 2, typeof(UnityEngine.MaterialPropertyBlock));
			obj._mpb = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _mpb on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean for the jumpInit member. This is the last setter, and it returns zero
	/// like the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_jumpInit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Monkeycontroller obj = (GameWorld.GameController.Monkeycontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.jumpInit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpInit on a nil value");
		}
	}
}
