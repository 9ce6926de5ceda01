/// <summary>
/// Exposes the Spine animation state type to Lua as a plain Object subclass whose only registered
/// member is string conversion.
/// </summary>
public class Spine_AnimationStateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Spine.AnimationState), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
