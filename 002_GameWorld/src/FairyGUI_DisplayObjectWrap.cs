/// <summary>
/// Exposes FairyGUI.DisplayObject to Lua through tolua. Register declares a Lua class that inherits
/// the EventDispatcher binding and attaches each static callback below as a method, the constructor
/// or a property accessor. Every callback gets the raw Lua state and reads its arguments from the
/// Lua stack, with the target object at index 1. It forwards them to the matching DisplayObject
/// member and returns the number of values it pushed back. Methods check the exact argument count
/// and types first; accessors cast the object taken from index 1 without a count check. Every C#
/// exception is caught and reported to Lua as an error.
/// </summary>
public class FairyGUI_DisplayObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table and names EventDispatcher as its base, so Lua can reach the base
		// binding's members on DisplayObject values through the inheritance chain. Every
		// RegFunction and RegVar below attaches to this open class until EndClass closes it.
		L.BeginClass(typeof(FairyGUI.DisplayObject), typeof(FairyGUI.EventDispatcher));
		// Each string is the name Lua code calls, for example obj:SetXY(10, 20); the C# callback
		// it names is the static method of the same name further down.
		L.RegFunction("SetXY", SetXY);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetSize", SetSize);
		L.RegFunction("EnsureSizeCorrect", EnsureSizeCorrect);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("EnterPaintingMode", EnterPaintingMode);
		L.RegFunction("LeavePaintingMode", LeavePaintingMode);
		// GetBounds and the coordinate conversions below return values to Lua, while the layout
		// and painting calls above return nothing.
		L.RegFunction("GetBounds", GetBounds);
		L.RegFunction("GlobalToLocal", GlobalToLocal);
		L.RegFunction("LocalToGlobal", LocalToGlobal);
		L.RegFunction("WorldToLocal", WorldToLocal);
		L.RegFunction("TransformPoint", TransformPoint);
		L.RegFunction("TransformRect", TransformRect);
		L.RegFunction("RemoveFromParent", RemoveFromParent);
		L.RegFunction("InvalidateBatchingState", InvalidateBatchingState);
		L.RegFunction("Update", Update);
		L.RegFunction("Dispose", Dispose);
		// Lua creates a DisplayObject by calling the class's New entry; it maps to the
		// zero-argument constructor callback rather than to a method named New on DisplayObject.
		L.RegFunction("New", _CreateFairyGUI_DisplayObject);
		// The __tostring metamethod lets Lua's tostring() and print() show a wrapped object
		// through tolua's shared string conversion.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and setter under one property name, so obj.name = "x" in Lua runs
		// set_name and reading obj.name runs get_name.
		L.RegVar("name", get_name, set_name);
		L.RegVar("onPaint", get_onPaint, set_onPaint);
		L.RegVar("gOwner", get_gOwner, set_gOwner);
		L.RegVar("id", get_id, set_id);
		// A null setter makes the property read-only from Lua: assigning parent from script has no
		// C# setter to reach.
		L.RegVar("parent", get_parent, null);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("cachedTransform", get_cachedTransform, null);
		L.RegVar("graphics", get_graphics, null);
		L.RegVar("paintingGraphics", get_paintingGraphics, null);
		// The event listeners are registered read-only, so Lua can fetch each listener object but
		// cannot replace it with another value.
		L.RegVar("onClick", get_onClick, null);
		L.RegVar("onRightClick", get_onRightClick, null);
		L.RegVar("onTouchBegin", get_onTouchBegin, null);
		L.RegVar("onTouchMove", get_onTouchMove, null);
		L.RegVar("onTouchEnd", get_onTouchEnd, null);
		L.RegVar("onRollOver", get_onRollOver, null);
		L.RegVar("onRollOut", get_onRollOut, null);
		L.RegVar("onMouseWheel", get_onMouseWheel, null);
		L.RegVar("onAddedToStage", get_onAddedToStage, null);
		L.RegVar("onRemovedFromStage", get_onRemovedFromStage, null);
		L.RegVar("onKeyDown", get_onKeyDown, null);
		L.RegVar("onClickLink", get_onClickLink, null);
		// From here the visual and transform properties are registered with both accessors, so Lua
		// can read and assign them.
		L.RegVar("alpha", get_alpha, set_alpha);
		L.RegVar("grayed", get_grayed, set_grayed);
		L.RegVar("visible", get_visible, set_visible);
		L.RegVar("x", get_x, set_x);
		L.RegVar("y", get_y, set_y);
		L.RegVar("z", get_z, set_z);
		L.RegVar("xy", get_xy, set_xy);
		L.RegVar("position", get_position, set_position);
		L.RegVar("width", get_width, set_width);
		L.RegVar("height", get_height, set_height);
		L.RegVar("size", get_size, set_size);
		L.RegVar("scaleX", get_scaleX, set_scaleX);
		L.RegVar("scaleY", get_scaleY, set_scaleY);
		L.RegVar("scale", get_scale, set_scale);
		L.RegVar("rotation", get_rotation, set_rotation);
		L.RegVar("rotationX", get_rotationX, set_rotationX);
		L.RegVar("rotationY", get_rotationY, set_rotationY);
		L.RegVar("skew", get_skew, set_skew);
		L.RegVar("perspective", get_perspective, set_perspective);
		L.RegVar("focalLength", get_focalLength, set_focalLength);
		L.RegVar("pivot", get_pivot, set_pivot);
		L.RegVar("location", get_location, set_location);
		L.RegVar("material", get_material, set_material);
		L.RegVar("shader", get_shader, set_shader);
		L.RegVar("renderingOrder", get_renderingOrder, set_renderingOrder);
		L.RegVar("layer", get_layer, set_layer);
		// isDisposed, topmost, stage, worldSpaceContainer and paintingMode have no setter and can
		// only be read from Lua.
		L.RegVar("isDisposed", get_isDisposed, null);
		L.RegVar("topmost", get_topmost, null);
		L.RegVar("stage", get_stage, null);
		L.RegVar("worldSpaceContainer", get_worldSpaceContainer, null);
		L.RegVar("touchable", get_touchable, set_touchable);
		L.RegVar("paintingMode", get_paintingMode, null);
		L.RegVar("cacheAsBitmap", get_cacheAsBitmap, set_cacheAsBitmap);
		L.RegVar("filter", get_filter, set_filter);
		L.RegVar("blendMode", get_blendMode, set_blendMode);
		L.RegVar("home", get_home, set_home);
		// Closes the class opened by BeginClass; any new member has to be registered before this
		// call to land on the DisplayObject table.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback of the LuaCSFunction delegate
	/// shape, which ahead-of-time compiled builds need before a managed method can be handed to the
	/// Lua runtime as a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_DisplayObject(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values the Lua caller passed; for DisplayObject.New()
			// it is 0.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the empty call is accepted, so any argument, including the class table that a
			// colon call such as DisplayObject:New() would add, goes to the error branch.
			if (count == 0)
			{
				FairyGUI.DisplayObject obj = new FairyGUI.DisplayObject();
				// PushObject wraps the new instance as Lua userdata tied to the registered class,
				// and returning 1 tells Lua that one result sits on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with the message; its return value is returned
				// only so the method satisfies the int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.DisplayObject.New");
			}
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the caught C# exception into a Lua error, so nothing thrown
			// by the constructor unwinds through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetXY(System.IntPtr L)
	{
		try
		{
			// Three stack slots are required because a colon call obj:SetXY(x, y) puts obj at
			// index 1, x at 2 and y at 3; a call with the dot form and no object fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject verifies that slot 1 holds a DisplayObject before the cast, so a wrong
			// type is reported before the method runs.
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// luaL_checknumber returns a double, and the cast narrows it to float, so a value such
			// as 0.1 loses precision before SetXY sees it.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetXY(arg0, arg1);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// Errors from the count check, the type checks or SetXY itself all end here and reach
			// Lua as a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			// SetPosition takes x, y and z, so with the object at index 1 the stack must hold
			// exactly 4 values.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The three floats are passed in stack order, so Lua's obj:SetPosition(1, 2, 3)
			// reaches the method as x=1, y=2, z=3.
			obj.SetPosition(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSize(System.IntPtr L)
	{
		try
		{
			// Same shape as SetXY: object plus two numbers, here read as width and height.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetSize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnsureSizeCorrect(System.IntPtr L)
	{
		try
		{
			// Only the object itself is expected, so obj:EnsureSizeCorrect() gives a stack count
			// of 1; any extra argument is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			obj.EnsureSizeCorrect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScale(System.IntPtr L)
	{
		try
		{
			// Object plus two numbers, read as the x and y scale factors in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetScale(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnterPaintingMode(System.IntPtr L)
	{
		try
		{
			// The count check comes first, so the third slot must be present even when it holds
			// nil: obj:EnterPaintingMode(1) gives a count of 2 and fails, while
			// obj:EnterPaintingMode(1, nil) gives 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// The double-to-int cast drops any fractional part toward zero, so 3.9 becomes 3 and
			// -3.9 becomes -3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckNullable reads the third slot as a Nullable<Margin>, so the C# method receives
			// either a margin value or null.
			System.Nullable<FairyGUI.Margin> arg1 = LuaInterface.ToLua.CheckNullable<FairyGUI.Margin>(L, 3);
			obj.EnterPaintingMode(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LeavePaintingMode(System.IntPtr L)
	{
		try
		{
			// LeavePaintingMode takes only the integer, so the stack holds the object and one
			// number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// The same truncating cast as in EnterPaintingMode applies, so Lua should pass the
			// same whole number to both calls.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LeavePaintingMode(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBounds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// The second argument must also be a DisplayObject; it is the object whose coordinate
			// space the bounds are expressed in.
			FairyGUI.DisplayObject arg0 = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 2);
			UnityEngine.Rect o = obj.GetBounds(arg0);
			// Rect is a struct, so PushValue sends a value copy to Lua; changing the returned rect
			// in Lua does not change the display object.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GlobalToLocal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// ToVector2 converts the Lua-side vector at index 2 into a UnityEngine.Vector2; unlike
			// the other arguments it is read with a To call rather than a Check call.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 o = obj.GlobalToLocal(arg0);
			// Push converts the Vector2 result back into Lua's vector representation, and
			// returning 1 reports that single result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LocalToGlobal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// Mirrors GlobalToLocal: the same count of 2 and the same vector conversion on the way
			// in and out, with the mapping reversed.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 o = obj.LocalToGlobal(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WorldToLocal(System.IntPtr L)
	{
		try
		{
			// WorldToLocal takes two Vector3 arguments, so the object plus both vectors makes a
			// stack count of 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			// The two vectors are passed in the order Lua supplied them: index 2 first, index 3
			// second.
			UnityEngine.Vector3 o = obj.WorldToLocal(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TransformPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// The point is read as a Vector2 from slot 2, and the target DisplayObject whose space
			// the point is converted into comes from slot 3.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			FairyGUI.DisplayObject arg1 = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 3);
			UnityEngine.Vector2 o = obj.TransformPoint(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TransformRect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// StackTraits<Rect>.Check is tolua's typed reader for Rect values and reads the
			// rectangle at index 2.
			UnityEngine.Rect arg0 = LuaInterface.StackTraits<UnityEngine.Rect>.Check(L, 2);
			FairyGUI.DisplayObject arg1 = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 3);
			UnityEngine.Rect o = obj.TransformRect(arg0, arg1);
			// As with GetBounds, the transformed rect goes back to Lua as a value, not a
			// reference.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveFromParent(System.IntPtr L)
	{
		try
		{
			// Takes only the object; the call forwards to DisplayObject.RemoveFromParent and
			// pushes no result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			obj.RemoveFromParent();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvalidateBatchingState(System.IntPtr L)
	{
		try
		{
			// Same single-argument shape: the object at index 1 and nothing else.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			obj.InvalidateBatchingState();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			// The second slot must hold a FairyGUI.UpdateContext, so Lua code has to supply a
			// context object rather than nil or a table.
			FairyGUI.UpdateContext arg0 = (FairyGUI.UpdateContext)LuaInterface.ToLua.CheckObject<FairyGUI.UpdateContext>(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Dispose takes only the object and pushes no result; Lua can read isDisposed
			// afterwards through the property registered above.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)LuaInterface.ToLua.CheckObject<FairyGUI.DisplayObject>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can still see what was read from slot 1
		// and pass it to toluaL_exception along with a nil-index message.
		object o = null;

		try
		{
			// ToObject reads slot 1 with no type check and no argument count check, unlike the
			// method callbacks above.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil slot casts to null without error and then fails on the member access below; a
			// value of another type fails here with an invalid cast.
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			string ret = obj.name;
			// lua_pushstring sends the name as a Lua string; returning 1 reports that one value
			// was pushed.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The exception, the object read from slot 1 and a ready-made message all go to
			// toluaL_exception, which raises the Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPaint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// onPaint holds an EventCallback0 delegate, and Push hands that delegate to Lua as a
			// value Lua can hold.
			FairyGUI.EventCallback0 ret = obj.onPaint;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPaint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gOwner(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// gOwner is a GObject reference, pushed with PushObject as a Lua userdata of its
			// registered class.
			FairyGUI.GObject ret = obj.gOwner;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gOwner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// id is a uint and is pushed as a Lua number; every uint value fits exactly in a
			// double, so no precision is lost on the way out.
			uint ret = obj.id;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// parent is typed as FairyGUI.Container and pushed as that object; the property is
			// read-only from Lua.
			FairyGUI.Container ret = obj.parent;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			UnityEngine.GameObject ret = obj.gameObject;
			// GameObject is a sealed class, and the wrapper uses tolua's PushSealed for it instead
			// of the general PushObject.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cachedTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			UnityEngine.Transform ret = obj.cachedTransform;
			// cachedTransform is a UnityEngine.Transform, pushed through the general Push overload
			// like home further down.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cachedTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_graphics(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// graphics is an NGraphics object pushed by reference, so Lua calls on it act on the
			// same instance the display object holds.
			FairyGUI.NGraphics ret = obj.graphics;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index graphics on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_paintingGraphics(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Same NGraphics type as graphics but read from the paintingGraphics member; the
			// property has no setter.
			FairyGUI.NGraphics ret = obj.paintingGraphics;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index paintingGraphics on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Each event getter from here down has the same shape: it reads an EventListener from
			// the object and pushes that listener object to Lua.
			FairyGUI.EventListener ret = obj.onClick;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRightClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// onRightClick follows the onClick pattern with a different listener member.
			FairyGUI.EventListener ret = obj.onRightClick;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRightClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTouchBegin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The three touch listeners, begin, move and end, are separate EventListener members,
			// each read through its own getter.
			FairyGUI.EventListener ret = obj.onTouchBegin;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchBegin on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTouchMove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.EventListener ret = obj.onTouchMove;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchMove on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTouchEnd(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.EventListener ret = obj.onTouchEnd;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchEnd on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRollOver(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The roll-over and roll-out listeners follow the same read-only pattern.
			FairyGUI.EventListener ret = obj.onRollOver;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRollOver on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRollOut(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.EventListener ret = obj.onRollOut;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRollOut on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onMouseWheel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// onMouseWheel is pushed the same way as the other listeners.
			FairyGUI.EventListener ret = obj.onMouseWheel;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onMouseWheel on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onAddedToStage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The stage-membership listeners are read-only too; only the listener object is
			// returned.
			FairyGUI.EventListener ret = obj.onAddedToStage;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onAddedToStage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRemovedFromStage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.EventListener ret = obj.onRemovedFromStage;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRemovedFromStage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onKeyDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// onKeyDown follows the listener getter pattern.
			FairyGUI.EventListener ret = obj.onKeyDown;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onKeyDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClickLink(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// onClickLink is the last of the read-only listener getters.
			FairyGUI.EventListener ret = obj.onClickLink;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickLink on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// alpha is a float widened to double by lua_pushnumber; the widening is exact, so Lua
			// sees exactly the stored float value.
			float ret = obj.alpha;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_grayed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// grayed is pushed as a real Lua boolean, so Lua tests on it behave as true or false
			// rather than as a number.
			bool ret = obj.grayed;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index grayed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_visible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// visible follows the same boolean push as grayed.
			bool ret = obj.visible;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index visible on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// x, y and z are each pushed as separate numbers; xy and position below return the
			// same coordinates as one vector value.
			float ret = obj.x;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			float ret = obj.y;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_z(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// z follows the same float-to-number push as x and y.
			float ret = obj.z;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_xy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// xy is a Vector2 pushed with Push, giving Lua one vector value instead of two
			// separate numbers.
			UnityEngine.Vector2 ret = obj.xy;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xy on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// position is a Vector3, pushed the same way as xy but with three components.
			UnityEngine.Vector3 ret = obj.position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_width(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// width and height are separate float properties; size below returns them together as
			// a Vector2.
			float ret = obj.width;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			float ret = obj.height;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// size is a Vector2 value pushed to Lua; it is a value, so changing it in Lua does not
			// resize the object until it is assigned back through set_size.
			UnityEngine.Vector2 ret = obj.size;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// scaleX and scaleY are separate floats, while scale below returns both as one
			// Vector2.
			float ret = obj.scaleX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			float ret = obj.scaleY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Like size, scale goes to Lua as a Vector2 value and must be assigned back to take
			// effect.
			UnityEngine.Vector2 ret = obj.scale;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// rotation, rotationX and rotationY are three separate float getters pushed as Lua
			// numbers.
			float ret = obj.rotation;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotationX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			float ret = obj.rotationX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotationY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			float ret = obj.rotationY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skew(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// skew is a Vector2 pushed as a value, in the same way as scale and pivot.
			UnityEngine.Vector2 ret = obj.skew;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skew on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_perspective(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// perspective is a bool pushed as a Lua boolean.
			bool ret = obj.perspective;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index perspective on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_focalLength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// focalLength is an int and is pushed with lua_pushinteger instead of lua_pushnumber.
			int ret = obj.focalLength;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index focalLength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// pivot is returned as a Vector2 value.
			UnityEngine.Vector2 ret = obj.pivot;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_location(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// location is a Vector3, pushed like position.
			UnityEngine.Vector3 ret = obj.location;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index location on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// material is a UnityEngine.Material reference pushed through the general Push
			// overload.
			UnityEngine.Material ret = obj.material;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// shader is a string property, pushed the same way as name.
			string ret = obj.shader;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// renderingOrder and layer are ints pushed with lua_pushinteger.
			int ret = obj.renderingOrder;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderingOrder on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			int ret = obj.layer;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDisposed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// isDisposed is read-only from Lua; Lua code can test it after calling Dispose.
			bool ret = obj.isDisposed;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDisposed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_topmost(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// topmost, stage and worldSpaceContainer are read-only Container or Stage references
			// pushed with PushObject.
			FairyGUI.Container ret = obj.topmost;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index topmost on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_stage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.Stage ret = obj.stage;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index stage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_worldSpaceContainer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.Container ret = obj.worldSpaceContainer;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldSpaceContainer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_touchable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			bool ret = obj.touchable;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index touchable on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_paintingMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// paintingMode is read-only here; among the bound members, only EnterPaintingMode and
			// LeavePaintingMode reach painting state from Lua.
			bool ret = obj.paintingMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index paintingMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cacheAsBitmap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// cacheAsBitmap is a bool pushed as a Lua boolean; unlike paintingMode it can also be
			// set.
			bool ret = obj.cacheAsBitmap;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheAsBitmap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_filter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// filter is typed as the FairyGUI.IFilter interface, and PushObject pushes whatever
			// object the member holds.
			FairyGUI.IFilter ret = obj.filter;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index filter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blendMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			FairyGUI.BlendMode ret = obj.blendMode;
			// blendMode is an enum and goes through the generic Push overload rather than being
			// pushed as a plain integer.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_home(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// home is a Transform reference, pushed like cachedTransform but also assignable
			// through set_home.
			UnityEngine.Transform ret = obj.home;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index home on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		// Setters reuse the getter layout: o outside the try for the error message, slot 1 read
		// unchecked, and the new value taken from slot 2.
		object o = null;

		try
		{
			// As in the getters, a nil at slot 1 becomes null after the cast and fails on the
			// assignment, and the catch reports it as a nil-index error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckString requires slot 2 to be a string; a value that fails the check raises the
			// error before the name is changed.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			// Returning 0 matches Lua's assignment form, which expects no results from a setter.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPaint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckDelegate converts slot 2 into an EventCallback0 delegate before it replaces the
			// stored onPaint callback.
			FairyGUI.EventCallback0 arg0 = (FairyGUI.EventCallback0)LuaInterface.ToLua.CheckDelegate<FairyGUI.EventCallback0>(L, 2);
			obj.onPaint = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPaint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gOwner(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckObject requires slot 2 to hold a FairyGUI.GObject before it becomes the new
			// owner.
			FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
			obj.gOwner = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gOwner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The number is cast from double to uint, so a fractional id such as 7.8 is stored as
			// 7.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Slot 2 must be a number; the double is narrowed to float before it is assigned to
			// alpha.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.alpha = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_grayed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// luaL_checkboolean expects a Lua boolean at slot 2, so Lua code should pass true or
			// false here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.grayed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index grayed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_visible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// visible is set through the same checked boolean read as grayed.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.visible = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index visible on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// x, y and z setters each narrow a checked Lua number to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.x = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// y follows the same checked number read and float narrowing as x.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.y = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_z(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// z follows the same pattern as x and y.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.z = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_xy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// ToVector2 reads slot 2 as a vector; assigning xy sets both coordinates with one Lua
			// assignment.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.xy = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xy on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// position reads slot 2 as a Vector3, the three-component counterpart of xy.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_width(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// width and height take a checked number narrowed to float; size sets both from one
			// Vector2.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.width = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// height is set through the same checked float read as width.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Assigning a new Vector2 here is the way to apply a changed size, since the getter
			// returns a copy.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// scaleX and scaleY are set one axis at a time; scale below sets both together.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scaleX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// scaleY is set through the same checked float read as scaleX.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scaleY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// Takes a Vector2 from slot 2, the same form the scale getter returns.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.scale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// rotation, rotationX and rotationY each take one checked number narrowed to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rotation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotationX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// rotationX follows the same float narrowing as rotation.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rotationX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rotationY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// rotationY follows the same float narrowing as rotation.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.rotationY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotationY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_skew(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// skew is set from a Vector2 in slot 2, matching the shape its getter returns.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.skew = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index skew on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_perspective(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// perspective is set from a checked Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.perspective = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index perspective on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_focalLength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The double-to-int cast truncates, so Lua passing 1.9 sets focalLength to 1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.focalLength = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index focalLength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// pivot takes a Vector2 from slot 2.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.pivot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_location(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// location takes a Vector3 from slot 2, like position.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.location = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index location on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckObject requires a UnityEngine.Material at slot 2 before it is assigned.
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.material = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// shader is set from a checked string, in the same way as name.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.shader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// renderingOrder is truncated from the Lua number to int before assignment.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.renderingOrder = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index renderingOrder on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// layer uses the same truncating int cast, so 5.7 becomes 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.layer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_touchable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// touchable is set from a checked Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.touchable = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index touchable on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cacheAsBitmap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// cacheAsBitmap is set from a checked Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.cacheAsBitmap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheAsBitmap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_filter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckObject requires slot 2 to hold an object implementing FairyGUI.IFilter.
			FairyGUI.IFilter arg0 = (FairyGUI.IFilter)LuaInterface.ToLua.CheckObject<FairyGUI.IFilter>(L, 2);
			obj.filter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index filter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_blendMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// The non-generic CheckObject with the enum type reads slot 2, and the boxed result is
			// unboxed to BlendMode by the cast.
			FairyGUI.BlendMode arg0 = (FairyGUI.BlendMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.BlendMode));
			obj.blendMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_home(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.DisplayObject obj = (FairyGUI.DisplayObject)o;
			// CheckObject requires a UnityEngine.Transform at slot 2 before it is stored in home.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.home = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index home on a nil value");
		}
	}
}
