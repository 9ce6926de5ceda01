/*
 * Exposes a reflection helper to Lua as a table named ReflectHelper. Scripts can look up
 * assemblies and types by name, walk fields and values by a path string, create, clone and
 * populate objects, and test types for kinds such as struct, numeric, list or enum. Each callback
 * checks its arguments by position, calls the static helper method of the same name and pushes at
 * most one result. Overloads that add a trailing boolean are chosen by argument count alone, and
 * exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class LauncherManager_Helpers_ReflectHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ReflectHelper");
		// The string keys are what scripts call; they mirror the helper's method names but are not
		// tied to them, so renaming one side does not update the other.
		L.RegFunction("RefreshTypes", RefreshTypes);
		L.RegFunction("Instance", Instance);
		L.RegFunction("GetAssembly", GetAssembly);
		L.RegFunction("GetType", GetType);
		L.RegFunction("GetAllSubTypes", GetAllSubTypes);
		L.RegFunction("GetSerializedFields", GetSerializedFields);
		L.RegFunction("GetTypeByPath", GetTypeByPath);
		L.RegFunction("GetFieldInfoByPath", GetFieldInfoByPath);
		L.RegFunction("GetValueByPath", GetValueByPath);
		L.RegFunction("SetValueByPath", SetValueByPath);
		L.RegFunction("GetDefaultValue", GetDefaultValue);
		L.RegFunction("GetAttribute", GetAttribute);
		L.RegFunction("Create", Create);
		L.RegFunction("Clone", Clone);
		L.RegFunction("CreateByMap", CreateByMap);
		L.RegFunction("IsStruct", IsStruct);
		L.RegFunction("IsNumeric", IsNumeric);
		L.RegFunction("IsAssignableTo", IsAssignableTo);
		L.RegFunction("IsList", IsList);
		L.RegFunction("IsArrayOrList", IsArrayOrList);
		L.RegFunction("GetArrayOrListElementType", GetArrayOrListElementType);
		L.RegFunction("GetDefaultEnum", GetDefaultEnum);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshTypes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LauncherManager.Helpers.ReflectHelper.RefreshTypes();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The instance comes back as a plain object, and ToLua.Push picks its Lua form from
			// the runtime type.
			object o = LauncherManager.Helpers.ReflectHelper.Instance(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAssembly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The assembly name goes in as a string, and the Assembly object is pushed back for
			// use with other reflection calls.
			System.Reflection.Assembly o = LauncherManager.Helpers.ReflectHelper.GetAssembly(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// This is a static overload that takes the Lua state, separate from object.GetType,
			// and it forwards a type-name string to the helper.
			System.Type o = LauncherManager.Helpers.ReflectHelper.GetType(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAllSubTypes(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckMonoType accepts only a System.Type value at slot 1, so a type-name string
				// is rejected; resolve the name through GetType first.
				System.Type arg0 = ToLua.CheckMonoType(L, 1);
				System.Type[] o = LauncherManager.Helpers.ReflectHelper.GetAllSubTypes(arg0);
				// The whole Type array is pushed as one Lua value.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// The two-argument form only adds a boolean, which must be a real Lua boolean; the
				// count alone picks the overload.
				System.Type arg0 = ToLua.CheckMonoType(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Type[] o = LauncherManager.Helpers.ReflectHelper.GetAllSubTypes(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.Helpers.ReflectHelper.GetAllSubTypes");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSerializedFields(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// The list object is handed to the helper and nothing is pushed back, so any result is
			// visible only through this list, which the script must already hold.
			System.Collections.Generic.List<System.Reflection.FieldInfo> arg1 = (System.Collections.Generic.List<System.Reflection.FieldInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Reflection.FieldInfo>));
			LauncherManager.Helpers.ReflectHelper.GetSerializedFields(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTypeByPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// The path lookups share one shape: a root, a path string and an optional trailing
				// boolean. Two or three arguments select the overload.
				System.Type arg0 = ToLua.CheckMonoType(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Type o = LauncherManager.Helpers.ReflectHelper.GetTypeByPath(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Type arg0 = ToLua.CheckMonoType(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Type o = LauncherManager.Helpers.ReflectHelper.GetTypeByPath(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other count raises a Lua error naming the helper method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.Helpers.ReflectHelper.GetTypeByPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFieldInfoByPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			System.Reflection.FieldInfo o = LauncherManager.Helpers.ReflectHelper.GetFieldInfoByPath(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetValueByPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// The root may be any Lua value, including nil, because ToVarObject performs no
				// type check.
				object arg0 = ToLua.ToVarObject(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				object o = LauncherManager.Helpers.ReflectHelper.GetValueByPath(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				// The three-argument form again adds only a boolean, which must be a real Lua
				// boolean.
				object o = LauncherManager.Helpers.ReflectHelper.GetValueByPath(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.Helpers.ReflectHelper.GetValueByPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetValueByPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The new value is also converted by ToVarObject with no check against the target,
				// so it reaches the helper in whatever C# form that conversion produces.
				object arg2 = ToLua.ToVarObject(L, 3);
				bool o = LauncherManager.Helpers.ReflectHelper.SetValueByPath(arg0, arg1, arg2);
				// The helper's boolean result is the only value the script receives.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = LauncherManager.Helpers.ReflectHelper.SetValueByPath(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.Helpers.ReflectHelper.SetValueByPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDefaultValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// The default comes back as an object and is pushed according to its runtime type.
			object o = LauncherManager.Helpers.ReflectHelper.GetDefaultValue(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAttribute(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// The member must be a MemberInfo, such as a FieldInfo from GetFieldInfoByPath,
				// and the attribute type must be a System.Type.
				System.Reflection.MemberInfo arg0 = (System.Reflection.MemberInfo)ToLua.CheckObject(L, 1, typeof(System.Reflection.MemberInfo));
				System.Type arg1 = ToLua.CheckMonoType(L, 2);
				System.Attribute o = LauncherManager.Helpers.ReflectHelper.GetAttribute(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Reflection.MemberInfo arg0 = (System.Reflection.MemberInfo)ToLua.CheckObject(L, 1, typeof(System.Reflection.MemberInfo));
				System.Type arg1 = ToLua.CheckMonoType(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Attribute o = LauncherManager.Helpers.ReflectHelper.GetAttribute(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.Helpers.ReflectHelper.GetAttribute");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// Create needs a System.Type rather than a name, so a type name must first be resolved
			// through GetType.
			object o = LauncherManager.Helpers.ReflectHelper.Create(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			// Clone accepts any Lua value and pushes back whatever object the helper returns.
			object o = LauncherManager.Helpers.ReflectHelper.Clone(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateByMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object arg0 = ToLua.ToVarObject(L, 1);
			// The map must be a Dictionary<string, object> object from the C# side; a plain Lua
			// table fails the CheckObject test.
			System.Collections.Generic.Dictionary<string,object> arg1 = (System.Collections.Generic.Dictionary<string,object>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string,object>));
			bool o = LauncherManager.Helpers.ReflectHelper.CreateByMap(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsStruct(IntPtr L)
	{
		try
		{
			// Each of the Is predicates takes one System.Type and pushes a single Lua boolean.
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			bool o = LauncherManager.Helpers.ReflectHelper.IsStruct(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsNumeric(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			bool o = LauncherManager.Helpers.ReflectHelper.IsNumeric(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsAssignableTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// Both slots must hold types, and they are passed on in the same order.
			System.Type arg1 = ToLua.CheckMonoType(L, 2);
			bool o = LauncherManager.Helpers.ReflectHelper.IsAssignableTo(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			bool o = LauncherManager.Helpers.ReflectHelper.IsList(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsArrayOrList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			bool o = LauncherManager.Helpers.ReflectHelper.IsArrayOrList(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetArrayOrListElementType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// The element type is pushed as a Type value, so it can be passed straight back into
			// the other calls here.
			System.Type o = LauncherManager.Helpers.ReflectHelper.GetArrayOrListElementType(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDefaultEnum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Type arg0 = ToLua.CheckMonoType(L, 1);
			// The result is a boxed System.Enum, pushed through ToLua.Push like any other object.
			System.Enum o = LauncherManager.Helpers.ReflectHelper.GetDefaultEnum(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
