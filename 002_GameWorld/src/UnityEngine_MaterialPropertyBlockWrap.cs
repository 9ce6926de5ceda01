/// <summary>
/// Registers MaterialPropertyBlock for Lua under the System.Object binding. Unlike the
/// UnityEngine.Object bindings, it gets only __tostring and no __eq handler.
/// </summary>
public class UnityEngine_MaterialPropertyBlockWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MaterialPropertyBlock), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
