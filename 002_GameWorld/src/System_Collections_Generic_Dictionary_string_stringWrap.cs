public class System_Collections_Generic_Dictionary_string_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<string,string>), typeof(System.Object), "Dictionary_string_string");
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
