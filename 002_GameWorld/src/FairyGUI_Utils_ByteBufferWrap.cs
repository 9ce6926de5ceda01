/// <summary>
/// Registers FairyGUI.Utils.ByteBuffer for Lua with base System.Object, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_Utils_ByteBufferWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.Utils.ByteBuffer), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
