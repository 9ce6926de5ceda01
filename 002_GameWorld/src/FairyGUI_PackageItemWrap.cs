/// <summary>
/// Makes FairyGUI.PackageItem usable from Lua through tolua. Register builds the Lua class table,
/// and every other static method is a native callback that it attaches there. Each callback reads
/// its receiver from Lua stack slot 1 and any value from slot 2. It then calls into the
/// PackageItem, pushes any result and returns how many values it pushed: 1 for getters, New and
/// Load, and 0 for setters. Every managed exception is caught and handed to toluaL_exception, whose
/// return value becomes the callback's result, so no exception escapes into the native Lua caller.
/// </summary>
public class FairyGUI_PackageItemWrap
{
	/// <summary>
	/// Every registration has to sit between BeginClass and EndClass. Each string here is the exact
	/// key Lua scripts use, so renaming a string changes the script-visible name while the C#
	/// member stays the same.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is object, so the Lua class gets no more specific parent than the root
		// type.
		L.BeginClass(typeof(FairyGUI.PackageItem), typeof(object));
		L.RegFunction("Load", new LuaInterface.LuaCSFunction(Load));
		// The constructor is passed as a method group rather than wrapped in new LuaCSFunction.
		// Both forms produce the same delegate type, so they behave alike.
		L.RegFunction("New", _CreateFairyGUI_PackageItem);
		// The __tostring metamethod sends Lua's tostring on a PackageItem to the shared
		// ToLua.op_ToString helper instead of a helper written for this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar binds a field name to a getter and a setter. Reading item.owner in Lua runs
		// get_owner, and assigning item.owner = x runs set_owner. The same pairing holds for every
		// field registered below.
		L.RegVar("owner", new LuaInterface.LuaCSFunction(get_owner), new LuaInterface.LuaCSFunction(set_owner));
		L.RegVar("type", new LuaInterface.LuaCSFunction(get_type), new LuaInterface.LuaCSFunction(set_type));
		L.RegVar("objectType", new LuaInterface.LuaCSFunction(get_objectType), new LuaInterface.LuaCSFunction(set_objectType));
		L.RegVar("id", new LuaInterface.LuaCSFunction(get_id), new LuaInterface.LuaCSFunction(set_id));
		L.RegVar("name", new LuaInterface.LuaCSFunction(get_name), new LuaInterface.LuaCSFunction(set_name));
		L.RegVar("width", new LuaInterface.LuaCSFunction(get_width), new LuaInterface.LuaCSFunction(set_width));
		L.RegVar("height", new LuaInterface.LuaCSFunction(get_height), new LuaInterface.LuaCSFunction(set_height));
		L.RegVar("file", new LuaInterface.LuaCSFunction(get_file), new LuaInterface.LuaCSFunction(set_file));
		L.RegVar("exported", new LuaInterface.LuaCSFunction(get_exported), new LuaInterface.LuaCSFunction(set_exported));
		L.RegVar("texture", new LuaInterface.LuaCSFunction(get_texture), new LuaInterface.LuaCSFunction(set_texture));
		L.RegVar("rawData", new LuaInterface.LuaCSFunction(get_rawData), new LuaInterface.LuaCSFunction(set_rawData));
		L.RegVar("scale9Grid", new LuaInterface.LuaCSFunction(get_scale9Grid), new LuaInterface.LuaCSFunction(set_scale9Grid));
		L.RegVar("scaleByTile", new LuaInterface.LuaCSFunction(get_scaleByTile), new LuaInterface.LuaCSFunction(set_scaleByTile));
		L.RegVar("tileGridIndice", new LuaInterface.LuaCSFunction(get_tileGridIndice), new LuaInterface.LuaCSFunction(set_tileGridIndice));
		L.RegVar("pixelHitTestData", new LuaInterface.LuaCSFunction(get_pixelHitTestData), new LuaInterface.LuaCSFunction(set_pixelHitTestData));
		L.RegVar("interval", new LuaInterface.LuaCSFunction(get_interval), new LuaInterface.LuaCSFunction(set_interval));
		L.RegVar("repeatDelay", new LuaInterface.LuaCSFunction(get_repeatDelay), new LuaInterface.LuaCSFunction(set_repeatDelay));
		L.RegVar("swing", new LuaInterface.LuaCSFunction(get_swing), new LuaInterface.LuaCSFunction(set_swing));
		L.RegVar("frames", new LuaInterface.LuaCSFunction(get_frames), new LuaInterface.LuaCSFunction(set_frames));
		L.RegVar("translated", new LuaInterface.LuaCSFunction(get_translated), new LuaInterface.LuaCSFunction(set_translated));
		L.RegVar("extensionCreator", new LuaInterface.LuaCSFunction(get_extensionCreator), new LuaInterface.LuaCSFunction(set_extensionCreator));
		L.RegVar("bitmapFont", new LuaInterface.LuaCSFunction(get_bitmapFont), new LuaInterface.LuaCSFunction(set_bitmapFont));
		L.RegVar("audioClip", new LuaInterface.LuaCSFunction(get_audioClip), new LuaInterface.LuaCSFunction(set_audioClip));
		// Closes the class opened by BeginClass. A registration added after this line would not be
		// part of the PackageItem table built here.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute names the delegate type the native side will call through.
	/// Ahead-of-time compiled platforms need this marker for a static method to be invoked from
	/// native Lua. Every callback in this class carries the same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_PackageItem(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the no-argument form is accepted. PackageItem.New() gives count 0 and builds an
			// object. PackageItem.New(x) gives count 1 and falls through to the error branch.
			if (count == 0)
			{
				FairyGUI.PackageItem obj = new FairyGUI.PackageItem();
				// The fresh instance is pushed as userdata, and the return of 1 tells Lua that one
				// result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any count other than zero raises a Lua error with this message instead of
				// creating an object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.PackageItem.New");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions thrown by the constructor or the push are converted here rather than left
			// to unwind through native frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the Load overload by argument count, and the count includes the receiver.
	/// item:Load() puts only self on the stack, so count is 1 and Load(null) runs. item:Load(fn)
	/// gives count 2 and passes fn as the completion callback. A dot call with no self, or extra
	/// arguments, reaches the error branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckObject checks that slot 1 really holds a PackageItem and raises an error
				// otherwise, so obj is not a mistyped value.
				FairyGUI.PackageItem obj = (FairyGUI.PackageItem)LuaInterface.ToLua.CheckObject<FairyGUI.PackageItem>(L, 1);
				// With no callback supplied, null is passed explicitly as the completion callback.
				object o = obj.Load(null);
				// The result is typed object, so the general Push overload is used and the pushed
				// Lua value depends on what Load actually returned.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				FairyGUI.PackageItem obj = (FairyGUI.PackageItem)LuaInterface.ToLua.CheckObject<FairyGUI.PackageItem>(L, 1);
				// CheckDelegate turns the Lua function in slot 2 into a loadCompleteCallback
				// delegate, and raises an error if slot 2 cannot be converted to that delegate
				// type.
				FairyGUI.UIPackage.loadCompleteCallback arg0 = (FairyGUI.UIPackage.loadCompleteCallback)LuaInterface.ToLua.CheckDelegate<FairyGUI.UIPackage.loadCompleteCallback>(L, 2);
				object o = obj.Load(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FairyGUI.PackageItem.Load");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern shared by every get_ method below. o is declared outside the try block so the
	/// catch can pass it to toluaL_exception together with the exception and a fixed message naming
	/// the field. If slot 1 holds nil, o is null and reading the field throws
	/// NullReferenceException, which ends in that catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_owner(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject. The cast on the next line does the
			// check instead and throws InvalidCastException if slot 1 holds some other object.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.UIPackage ret = obj.owner;
			// The UIPackage reference is pushed as userdata. Lua code then holds the same owner
			// object rather than a table of its values.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index owner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_type(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PackageItemType ret = obj.type;
			// PackageItemType is an enum, so it goes through the Push overload for that type
			// rather than through PushObject.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_objectType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.ObjectType ret = obj.objectType;
			// ObjectType is pushed through the same enum-typed Push overload as type.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			string ret = obj.id;
			// Strings are pushed with lua_pushstring directly, with no userdata wrapper, so Lua
			// receives a plain string value.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			string ret = obj.name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_width(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			int ret = obj.width;
			// width is an int and is pushed as a Lua integer. The matching setter reads a number
			// back and truncates it to int.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			int ret = obj.height;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			string ret = obj.file;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_exported(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool ret = obj.exported;
			// Bool fields are pushed with lua_pushboolean, so Lua sees true or false rather than 1
			// or 0.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exported on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_texture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NTexture ret = obj.texture;
			// The texture reference is pushed as userdata, so later changes made through it in Lua
			// act on the object this item holds.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rawData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.Utils.ByteBuffer ret = obj.rawData;
			// The ByteBuffer is pushed as userdata, giving Lua access to the same buffer object
			// the item holds.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rawData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale9Grid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Nullable<UnityEngine.Rect> ret = obj.scale9Grid;
			// The Nullable<Rect> is passed whole to ToLua.PusNullable rather than unwrapped here,
			// so the split between having a value and having none is left to that helper.
			LuaInterface.ToLua.PusNullable(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale9Grid on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleByTile(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool ret = obj.scaleByTile;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleByTile on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_tileGridIndice(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			int ret = obj.tileGridIndice;
			// tileGridIndice is an int pushed as a Lua integer, the same way as width and height.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tileGridIndice on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pixelHitTestData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PixelHitTestData ret = obj.pixelHitTestData;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelHitTestData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			float ret = obj.interval;
			// The float interval is widened to double for lua_pushnumber. A value such as 0.1f
			// reaches Lua as the double nearest that float, about 0.10000000149, not exactly 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_repeatDelay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			float ret = obj.repeatDelay;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatDelay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_swing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool ret = obj.swing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index swing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_frames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.MovieClip.Frame[] ret = obj.frames;
			// The frames array goes through the Push overload for a Frame array, so its Lua form
			// is set by that overload and not by PushObject.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_translated(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool ret = obj.translated;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index translated on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_extensionCreator(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.UIObjectFactory.GComponentCreator ret = obj.extensionCreator;
			// The creator delegate goes through Push, so a delegate stored in this field can be
			// read back into Lua.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extensionCreator on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bitmapFont(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.BitmapFont ret = obj.bitmapFont;
			// The BitmapFont reference is pushed as userdata, like the other reference-typed
			// fields.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bitmapFont on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NAudioClip ret = obj.audioClip;
			// The NAudioClip reference is pushed as userdata in the same way.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern shared by every set_ method below. Slot 1 is the receiver and slot 2 is the
	/// assigned value. The method returns 0 because an assignment leaves no results for Lua. A nil
	/// receiver or a wrongly typed value ends in the catch with the field-specific message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_owner(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckObject<UIPackage> rejects a value in slot 2 that is not a UIPackage, so the
			// owner field only accepts that type from this path.
			FairyGUI.UIPackage arg0 = (FairyGUI.UIPackage)LuaInterface.ToLua.CheckObject<FairyGUI.UIPackage>(L, 2);
			obj.owner = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index owner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_type(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// Enums use the non-generic CheckObject, which returns object. The cast then unboxes
			// it to PackageItemType, and a wrongly typed box would fail right there.
			FairyGUI.PackageItemType arg0 = (FairyGUI.PackageItemType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.PackageItemType));
			obj.type = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_objectType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.ObjectType arg0 = (FairyGUI.ObjectType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.ObjectType));
			obj.objectType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index objectType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckString requires slot 2 to be convertible to a string and raises an error
			// otherwise.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_width(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// luaL_checknumber returns a double, and the cast to int truncates toward zero.
			// Assigning 3.7 stores 3, and assigning -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.width = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// height is truncated the same way as width. 100.9 becomes 100.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_file(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.file = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_exported(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// luaL_checkboolean requires a boolean in slot 2 before the field is written.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.exported = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exported on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_texture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NTexture arg0 = (FairyGUI.NTexture)LuaInterface.ToLua.CheckObject<FairyGUI.NTexture>(L, 2);
			obj.texture = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rawData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.Utils.ByteBuffer arg0 = (FairyGUI.Utils.ByteBuffer)LuaInterface.ToLua.CheckObject<FairyGUI.Utils.ByteBuffer>(L, 2);
			obj.rawData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rawData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scale9Grid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckNullable<Rect> reads slot 2 as a Nullable<Rect>, so this setter can store
			// either a Rect or no value.
			System.Nullable<UnityEngine.Rect> arg0 = LuaInterface.ToLua.CheckNullable<UnityEngine.Rect>(L, 2);
			obj.scale9Grid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scale9Grid on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleByTile(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.scaleByTile = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleByTile on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_tileGridIndice(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// The same double-to-int truncation applies here. 2.99 is stored as 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tileGridIndice = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tileGridIndice on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pixelHitTestData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PixelHitTestData arg0 = (FairyGUI.PixelHitTestData)LuaInterface.ToLua.CheckObject<FairyGUI.PixelHitTestData>(L, 2);
			obj.pixelHitTestData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelHitTestData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// The double from Lua is narrowed to float. A value like 0.1 is stored as the nearest
			// float, so reading it back through get_interval gives about 0.10000000149.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_repeatDelay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// repeatDelay goes through the same double-to-float narrowing as interval.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.repeatDelay = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatDelay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_swing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.swing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index swing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_frames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckObjectArray converts the Lua value in slot 2 into a new Frame array, and the
			// field then holds that array.
			FairyGUI.MovieClip.Frame[] arg0 = LuaInterface.ToLua.CheckObjectArray<FairyGUI.MovieClip.Frame>(L, 2);
			obj.frames = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_translated(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.translated = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index translated on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_extensionCreator(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckDelegate wraps the Lua function in slot 2 as a GComponentCreator, so later
			// calls to extensionCreator on the C# side will run that Lua function.
			FairyGUI.UIObjectFactory.GComponentCreator arg0 = (FairyGUI.UIObjectFactory.GComponentCreator)LuaInterface.ToLua.CheckDelegate<FairyGUI.UIObjectFactory.GComponentCreator>(L, 2);
			obj.extensionCreator = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index extensionCreator on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bitmapFont(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckObject<BitmapFont> only accepts a BitmapFont in slot 2 before the field is
			// replaced.
			FairyGUI.BitmapFont arg0 = (FairyGUI.BitmapFont)LuaInterface.ToLua.CheckObject<FairyGUI.BitmapFont>(L, 2);
			obj.bitmapFont = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bitmapFont on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioClip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckObject<NAudioClip> only accepts an NAudioClip in slot 2. Once assigned, the
			// item refers to the same clip object Lua passed in.
			FairyGUI.NAudioClip arg0 = (FairyGUI.NAudioClip)LuaInterface.ToLua.CheckObject<FairyGUI.NAudioClip>(L, 2);
			obj.audioClip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}
}
