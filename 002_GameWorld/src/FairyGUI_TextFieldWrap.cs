/// <summary>
/// Exposes FairyGUI.TextField to Lua scripts through ToLua. Register declares the class, its base
/// type, its methods and its properties on a LuaState, and each static callback then serves one
/// call from Lua. Every callback gets the raw Lua state pointer and reads its receiver from stack
/// slot 1 and any arguments from slot 2 onward. It forwards to the TextField member of the same
/// name, pushes a result if there is one, and returns how many values it pushed. Each callback
/// catches C# exceptions and turns them into Lua errors, so none crosses the native boundary, and
/// Register must run before Lua code uses these names.
/// </summary>
public class FairyGUI_TextFieldWrap
{
	/// <summary>
	/// All bindings sit between BeginClass and EndClass. Each RegFunction or RegVar call binds a
	/// Lua name to one of the static callbacks below. A null setter in RegVar makes that property
	/// read-only from Lua, as for parsedText, textWidth, textHeight, htmlElements, lines,
	/// charPositions and richTextField.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming DisplayObject as the base type links this class to the one registered for
		// DisplayObject, so inherited members need no entries of their own here.
		L.BeginClass(typeof(FairyGUI.TextField), typeof(FairyGUI.DisplayObject), null);
		L.RegFunction("EnableCharPositionSupport", EnableCharPositionSupport);
		L.RegFunction("Redraw", Redraw);
		L.RegFunction("HasCharacter", HasCharacter);
		L.RegFunction("GetLinesShape", GetLinesShape);
		L.RegFunction("EnsureSizeCorrect", EnsureSizeCorrect);
		L.RegFunction("Update", Update);
		L.RegFunction("OnPopulateMesh", OnPopulateMesh);
		// Lua builds instances through New, which maps to _CreateFairyGUI_TextField and accepts no
		// arguments.
		L.RegFunction("New", _CreateFairyGUI_TextField);
		// __tostring is the metamethod Lua uses for tostring(); ToLua's shared op_ToString handles
		// it, not a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("textFormat", get_textFormat, set_textFormat);
		L.RegVar("align", get_align, set_align);
		L.RegVar("verticalAlign", get_verticalAlign, set_verticalAlign);
		L.RegVar("text", get_text, set_text);
		L.RegVar("htmlText", get_htmlText, set_htmlText);
		L.RegVar("parsedText", get_parsedText, null);
		L.RegVar("autoSize", get_autoSize, set_autoSize);
		L.RegVar("wordWrap", get_wordWrap, set_wordWrap);
		L.RegVar("singleLine", get_singleLine, set_singleLine);
		L.RegVar("stroke", get_stroke, set_stroke);
		L.RegVar("strokeColor", get_strokeColor, set_strokeColor);
		L.RegVar("shadowOffset", get_shadowOffset, set_shadowOffset);
		L.RegVar("textWidth", get_textWidth, null);
		L.RegVar("textHeight", get_textHeight, null);
		L.RegVar("maxWidth", get_maxWidth, set_maxWidth);
		L.RegVar("htmlElements", get_htmlElements, null);
		L.RegVar("lines", get_lines, null);
		L.RegVar("charPositions", get_charPositions, null);
		L.RegVar("richTextField", get_richTextField, null);
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback. For a call from Lua, lua_gettop is exactly the number of arguments
	/// passed, so only a bare New() builds a TextField. New(x), or any other count, raises a Lua
	/// error that names the constructor instead of ignoring the extra values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_TextField(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FairyGUI.TextField obj = new FairyGUI.TextField();
				// The new object is the only value pushed, which is why 1 is returned.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.TextField.New");
			}
		}
		catch(System.Exception e)
		{
			// An exception thrown while constructing becomes a Lua error through toluaL_exception,
			// and its return value is passed on as the callback's own result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver. CheckArgsCount(L, 1) makes a call with extra arguments fail before
	/// the TextField is touched. Nothing is pushed, so 0 results are returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableCharPositionSupport(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			obj.EnableCharPositionSupport();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Redraw(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			// The boolean from Redraw goes back to Lua as the single return value.
			bool o = obj.Redraw();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasCharacter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates them to a UTF-16 code unit, so
			// the script passes a character code: 65 becomes 'A', and so does 65.9. A non-numeric
			// argument fails the check before HasCharacter runs.
			char arg0 = (char)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.HasCharacter(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLinesShape(System.IntPtr L)
	{
		try
		{
			// Seven slots means the receiver plus six arguments, all required. The int arguments
			// are truncated from Lua numbers, for example 3.7 becomes 3 and -2.5 becomes -2.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			// The list at slot 7 is the same C# List object the Lua caller holds. Whatever
			// GetLinesShape does to it stays visible in Lua after the call returns.
			System.Collections.Generic.List<UnityEngine.Rect> arg5 = (System.Collections.Generic.List<UnityEngine.Rect>)LuaInterface.ToLua.CheckObject(L, 7, typeof(System.Collections.Generic.List<UnityEngine.Rect>));
			obj.GetLinesShape(arg0, arg1, arg2, arg3, arg4, arg5);
			// Any result travels through the list argument and not the Lua stack, hence 0 results.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnsureSizeCorrect(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted and nothing is returned to Lua. A second argument
			// makes the call fail.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			obj.EnsureSizeCorrect();
			return 0;
		}
		catch(System.Exception e)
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
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			// The UpdateContext must already be a C# object on the Lua side. CheckObject<T> raises
			// an error for a value of another type before Update runs.
			FairyGUI.UpdateContext arg0 = (FairyGUI.UpdateContext)LuaInterface.ToLua.CheckObject<FairyGUI.UpdateContext>(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPopulateMesh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TextField obj = (FairyGUI.TextField)LuaInterface.ToLua.CheckObject<FairyGUI.TextField>(L, 1);
			// This slot is checked with the Type-based overload of CheckObject. A wrong type at
			// slot 2 still fails before OnPopulateMesh is called.
			FairyGUI.VertexBuffer arg0 = (FairyGUI.VertexBuffer)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.VertexBuffer));
			obj.OnPopulateMesh(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// All property getters share this shape. o is declared outside the try so the catch can pass
	/// whatever sat at slot 1 to toluaL_exception, together with the nil-value message. ToObject
	/// does no type check, so a non-TextField receiver fails at the cast. A nil receiver leaves o
	/// null, the cast passes, and the member access throws, which is the case that message
	/// describes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textFormat(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			FairyGUI.TextFormat ret = obj.textFormat;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textFormat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_align(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			FairyGUI.AlignType ret = obj.align;
			// Enum values such as align, verticalAlign and autoSize are pushed with ToLua.Push.
			// Their setters later expect the same enum type back at slot 2.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_verticalAlign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			FairyGUI.VertAlignType ret = obj.verticalAlign;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index verticalAlign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			string ret = obj.text;
			// text, htmlText and parsedText are all pushed as Lua strings. Only text and htmlText
			// have setters; parsedText can only be read.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_htmlText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			string ret = obj.htmlText;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index htmlText on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_parsedText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			string ret = obj.parsedText;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parsedText on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			FairyGUI.AutoSizeType ret = obj.autoSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_wordWrap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			bool ret = obj.wordWrap;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wordWrap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_singleLine(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			bool ret = obj.singleLine;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index singleLine on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_stroke(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			int ret = obj.stroke;
			// stroke and maxWidth are ints and go out through lua_pushinteger. textWidth and
			// textHeight are floats and use lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index stroke on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_strokeColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			UnityEngine.Color ret = obj.strokeColor;
			// strokeColor and shadowOffset are structs pushed with ToLua.Push. Their setters read
			// them back with ToColor and ToVector2.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index strokeColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			UnityEngine.Vector2 ret = obj.shadowOffset;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			float ret = obj.textWidth;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			float ret = obj.textHeight;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textHeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			int ret = obj.maxWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxWidth on a nil value");
		}
	}

	/// <summary>
	/// htmlElements, lines and charPositions are all pushed with PushSealed and have no setter. Lua
	/// can read them but cannot assign a different list to the property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_htmlElements(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			System.Collections.Generic.List<FairyGUI.Utils.HtmlElement> ret = obj.htmlElements;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index htmlElements on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lines(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			System.Collections.Generic.List<FairyGUI.TextField.LineInfo> ret = obj.lines;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lines on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_charPositions(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			System.Collections.Generic.List<FairyGUI.TextField.CharPosition> ret = obj.charPositions;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index charPositions on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_richTextField(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			FairyGUI.RichTextField ret = obj.richTextField;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index richTextField on a nil value");
		}
	}

	/// <summary>
	/// Setters mirror the getters. Slot 1 is the receiver, read untyped as in the getters, and slot
	/// 2 is the new value. The catch uses the same nil-receiver message, and 0 is returned because
	/// an assignment yields nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_textFormat(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// The value is checked before the assignment, so a wrong type at slot 2 leaves
			// textFormat unchanged.
			FairyGUI.TextFormat arg0 = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 2);
			obj.textFormat = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textFormat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_align(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// The enum comes from Lua as a boxed object. CheckObject with typeof(AlignType)
			// verifies its type, and the cast unboxes it before align is assigned.
			FairyGUI.AlignType arg0 = (FairyGUI.AlignType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.AlignType));
			obj.align = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_verticalAlign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// Same pattern as align: a value that is not a VertAlignType fails the check, and
			// verticalAlign keeps its old value.
			FairyGUI.VertAlignType arg0 = (FairyGUI.VertAlignType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.VertAlignType));
			obj.verticalAlign = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index verticalAlign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// text and htmlText both take slot 2 through CheckString, and the assignment happens
			// only after that read succeeds.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.text = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_htmlText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.htmlText = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index htmlText on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// autoSize uses the same check-then-unbox pattern as align, so only an AutoSizeType
			// value reaches the property.
			FairyGUI.AutoSizeType arg0 = (FairyGUI.AutoSizeType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.AutoSizeType));
			obj.autoSize = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_wordWrap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// luaL_checkboolean expects a Lua boolean at slot 2, so a number such as 0 or 1 fails
			// the check and is not converted to false or true. singleLine below follows the same
			// rule.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.wordWrap = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wordWrap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_singleLine(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.singleLine = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index singleLine on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_stroke(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// The cast drops fractions toward zero, so stroke = 2.8 stores 2 and -1.5 stores -1.
			// Values beyond the int range give an unspecified result under C#'s default unchecked
			// conversion.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.stroke = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index stroke on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_strokeColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.strokeColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index strokeColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// shadowOffset is read as a Vector2 from slot 2, matching how get_shadowOffset pushes
			// it.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.shadowOffset = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextField obj = (FairyGUI.TextField)o;
			// maxWidth uses the same truncating int conversion as stroke, so 300.6 becomes 300.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxWidth = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxWidth on a nil value");
		}
	}
}
