/// <summary>
/// Registers PlayableBinding for Lua with no base class and only the __tostring metamethod.
/// </summary>
public class UnityEngine_Playables_PlayableBindingWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Playables.PlayableBinding), null, null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
