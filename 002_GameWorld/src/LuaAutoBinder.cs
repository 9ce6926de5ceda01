/// <summary>
/// Exposes a fixed set of engine, tweening, UI, animation, game and collection types to a tolua
/// LuaState, and supplies Lua-callable factories that turn Lua functions into typed C# delegates.
/// Bind opens the root module, calls each wrapper's Register in turn, registers every factory
/// method of this class under a short Lua-visible name, and then closes the module, so it has to
/// run on a state before scripts can use any of those names. Every factory has the same shape: it
/// counts the Lua arguments, wraps argument 1 (and, in the two-argument form, the table at argument
/// 2) into a delegate through DelegateTraits, pushes that delegate back as its only result, and
/// turns any exception into a Lua error.
/// </summary>
public static class LuaAutoBinder
{
	    /// <summary>
	    /// Fills the given state in one pass inside a single BeginModule/EndModule pair. The
	    /// wrapper Register calls and the RegFunction calls all add to that one open module, so the
	    /// Lua names they create end up side by side in the same table.
	    /// </summary>
	    public static void Bind(LuaInterface.LuaState L)
	    {		float start = UnityEngine.Time.realtimeSinceStartup;
			// A null module name opens the root module, so the wrapper types and factory names
			// below become top-level Lua names. Every call down to EndModule relies on this module
			// being open.
			L.BeginModule(null);
			// The DOTween wrappers come first: shortcut extensions, the static entry point, tween,
			// sequence and tweener types, and then the enums for loop, path, rotate and ease
			// settings.
			DG_Tweening_ShortcutExtensionsWrap.Register(L);
			DG_Tweening_DOTweenWrap.Register(L);
			DG_Tweening_TweenWrap.Register(L);
			DG_Tweening_SequenceWrap.Register(L);
			DG_Tweening_TweenerWrap.Register(L);
			DG_Tweening_LoopTypeWrap.Register(L);
			DG_Tweening_PathModeWrap.Register(L);
			DG_Tweening_PathTypeWrap.Register(L);
			DG_Tweening_RotateModeWrap.Register(L);
			DG_Tweening_EaseWrap.Register(L);
			// A factory is registered under a plain string that Lua code calls directly. For
			// example, TweenCallback(fn) or TweenCallback(fn, tbl) returns a
			// DG.Tweening.TweenCallback delegate, which the script can then pass to any wrapped
			// API parameter of that delegate type.
			L.RegFunction("TweenCallback", new LuaInterface.LuaCSFunction(DG_Tweening_TweenCallback));
			L.RegFunction("TweenCallback_int", new LuaInterface.LuaCSFunction(DG_Tweening_TweenCallback_int));
			// The getter and setter factories come in pairs, one pair per value type, to match
			// DOTween's DOGetter<T> (which returns a T) and DOSetter<T> (which receives a T). With
			// both halves a script can build a generic tween over a value it holds itself.
			L.RegFunction("DOGetter_float", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_float));
			L.RegFunction("DOSetter_float", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_float));
			L.RegFunction("DOGetter_double", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_double));
			L.RegFunction("DOSetter_double", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_double));
			L.RegFunction("DOGetter_int", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_int));
			L.RegFunction("DOSetter_int", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_int));
			L.RegFunction("DOGetter_uint", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_uint));
			L.RegFunction("DOSetter_uint", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_uint));
			L.RegFunction("DOGetter_long", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_long));
			L.RegFunction("DOSetter_long", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_long));
			L.RegFunction("DOGetter_ulong", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_ulong));
			L.RegFunction("DOSetter_ulong", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_ulong));
			L.RegFunction("DOGetter_string", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_string));
			L.RegFunction("DOSetter_string", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_string));
			L.RegFunction("DOGetter_UnityEngine_Vector2", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
			L.RegFunction("DOSetter_UnityEngine_Vector2", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
			L.RegFunction("DOGetter_UnityEngine_Vector3", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
			L.RegFunction("DOSetter_UnityEngine_Vector3", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
			L.RegFunction("DOGetter_UnityEngine_Vector4", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
			L.RegFunction("DOSetter_UnityEngine_Vector4", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
			L.RegFunction("DOGetter_UnityEngine_Quaternion", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
			L.RegFunction("DOSetter_UnityEngine_Quaternion", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
			L.RegFunction("DOGetter_UnityEngine_Color", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Color));
			L.RegFunction("DOSetter_UnityEngine_Color", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Color));
			L.RegFunction("DOGetter_UnityEngine_Rect", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_Rect));
			L.RegFunction("DOSetter_UnityEngine_Rect", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_Rect));
			L.RegFunction("DOGetter_UnityEngine_RectOffset", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
			L.RegFunction("DOSetter_UnityEngine_RectOffset", new LuaInterface.LuaCSFunction(DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
			// The UnityEngine wrappers follow; each Register call adds that type's Lua-facing
			// members to the open module.
			UnityEngine_ComponentWrap.Register(L);
			UnityEngine_TransformWrap.Register(L);
			UnityEngine_LightWrap.Register(L);
			UnityEngine_MaterialWrap.Register(L);
			UnityEngine_RigidbodyWrap.Register(L);
			UnityEngine_CameraWrap.Register(L);
			UnityEngine_AudioSourceWrap.Register(L);
			UnityEngine_MeshRendererWrap.Register(L);
			UnityEngine_MaterialWrap.Register(L);
			UnityEngine_AnimatorWrap.Register(L);
			UnityEngine_AnimationClipWrap.Register(L);
			UnityEngine_AudioClipWrap.Register(L);
			UnityEngine_GameObjectWrap.Register(L);
			UnityEngine_TimeWrap.Register(L);
			UnityEngine_CameraWrap.Register(L);
			UnityEngine_Rigidbody2DWrap.Register(L);
			UnityEngine_SpriteRendererWrap.Register(L);
			UnityEngine_DistanceJoint2DWrap.Register(L);
			UnityEngine_SpriteWrap.Register(L);
			UnityEngine_AnimationWrap.Register(L);
			UnityEngine_RectTransformWrap.Register(L);
			UnityEngine_CircleCollider2DWrap.Register(L);
			UnityEngine_RigidbodyType2DWrap.Register(L);
			UnityEngine_BoxCollider2DWrap.Register(L);
			UnityEngine_LineRendererWrap.Register(L);
			UnityEngine_ScreenWrap.Register(L);
			UnityEngine_ApplicationWrap.Register(L);
			UnityEngine_HandheldWrap.Register(L);
			UnityEngine_ParticleSystemWrap.Register(L);
			UnityEngine_MaterialPropertyBlockWrap.Register(L);
			UnityEngine_FontWrap.Register(L);
			UnityEngine_BehaviourWrap.Register(L);
			UnityEngine_MonoBehaviourWrap.Register(L);
			UnityEngine_RendererWrap.Register(L);
			UnityEngine_ScriptableObjectWrap.Register(L);
			UnityEngine_AnchoredJoint2DWrap.Register(L);
			UnityEngine_Joint2DWrap.Register(L);
			UnityEngine_Collider2DWrap.Register(L);
			// The Playables and Timeline wrappers sit next to each other, and both the enums and
			// the asset and track types are registered.
			UnityEngine_Playables_PlayableDirectorWrap.Register(L);
			UnityEngine_Playables_PlayableAssetWrap.Register(L);
			UnityEngine_Playables_PlayableBindingWrap.Register(L);
			UnityEngine_Playables_DirectorWrapModeWrap.Register(L);
			UnityEngine_Playables_DirectorUpdateModeWrap.Register(L);
			UnityEngine_Playables_DataStreamTypeWrap.Register(L);
			UnityEngine_Playables_PlayStateWrap.Register(L);
			UnityEngine_Timeline_AnimationTrackWrap.Register(L);
			UnityEngine_Timeline_TimelineAssetWrap.Register(L);
			UnityEngine_Timeline_TimelineClipWrap.Register(L);
			UnityEngine_Timeline_ActivationTrackWrap.Register(L);
			UnityEngine_Timeline_AudioTrackWrap.Register(L);
			UnityEngine_Timeline_TrackAssetWrap.Register(L);
			UnityEngine_Rendering_SortingGroupWrap.Register(L);
			UnityEngine_UI_TextWrap.Register(L);
			UnityEngine_UI_MaskableGraphicWrap.Register(L);
			UnityEngine_UI_GraphicWrap.Register(L);
			UnityEngine_Video_VideoPlayerWrap.Register(L);
			// These Lua names leave out the VideoPlayer prefix. Script code calls EventHandler(fn)
			// and gets back a UnityEngine.Video.VideoPlayer.EventHandler, and the same holds for
			// the error, time and frame-ready handlers.
			L.RegFunction("EventHandler", new LuaInterface.LuaCSFunction(UnityEngine_Video_VideoPlayer_EventHandler));
			L.RegFunction("ErrorEventHandler", new LuaInterface.LuaCSFunction(UnityEngine_Video_VideoPlayer_ErrorEventHandler));
			L.RegFunction("TimeEventHandler", new LuaInterface.LuaCSFunction(UnityEngine_Video_VideoPlayer_TimeEventHandler));
			L.RegFunction("FrameReadyEventHandler", new LuaInterface.LuaCSFunction(UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
			UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
			// Delegate factories for types nested in Camera, AudioClip, RectTransform, Application
			// and Font are registered under their short nested names only.
			L.RegFunction("CameraCallback", new LuaInterface.LuaCSFunction(UnityEngine_Camera_CameraCallback));
			L.RegFunction("PCMReaderCallback", new LuaInterface.LuaCSFunction(UnityEngine_AudioClip_PCMReaderCallback));
			L.RegFunction("PCMSetPositionCallback", new LuaInterface.LuaCSFunction(UnityEngine_AudioClip_PCMSetPositionCallback));
			L.RegFunction("ReapplyDrivenProperties", new LuaInterface.LuaCSFunction(UnityEngine_RectTransform_ReapplyDrivenProperties));
			L.RegFunction("UnityAction", new LuaInterface.LuaCSFunction(UnityEngine_Events_UnityAction));
			L.RegFunction("LowMemoryCallback", new LuaInterface.LuaCSFunction(UnityEngine_Application_LowMemoryCallback));
			L.RegFunction("AdvertisingIdentifierCallback", new LuaInterface.LuaCSFunction(UnityEngine_Application_AdvertisingIdentifierCallback));
			L.RegFunction("LogCallback", new LuaInterface.LuaCSFunction(UnityEngine_Application_LogCallback));
			L.RegFunction("FontTextureRebuildCallback", new LuaInterface.LuaCSFunction(UnityEngine_Font_FontTextureRebuildCallback));
			// Project wrappers for launcher helpers, Lua proxies, the tween helper and the game
			// controllers; their names are used exactly as they stand.
			LauncherManager_LLogEx_LogExWrap.Register(L);
			LauncherManager_Helpers_ReflectHelperWrap.Register(L);
			GameWorld_Luas_Proxies_AssetWrap.Register(L);
			GameWorld_Luas_Proxies_SceneWrap.Register(L);
			GameWorld_Luas_Proxies_UtilWrap.Register(L);
			GameWorld_Misc_SafeDoTweenWrap.Register(L);
			GameWorld_GameController_BuildObjcontrollerWrap.Register(L);
			GameWorld_GameController_MonkeycontrollerWrap.Register(L);
			GameWorld_GameController_RopecontrollerWrap.Register(L);
			GameWorld_GameController_ScenecontrollerWrap.Register(L);
			GameWorld_GameController_MapcontrollerWrap.Register(L);
			GameWorld_GameController_AudiocontrollerWrap.Register(L);
			GameWorld_GameController_NiceVibrationscontrollerWrap.Register(L);
			GameWorld_GameController_BosscontrollerWrap.Register(L);
			GameWorld_GameController_GameUserDataWrap.Register(L);
			GameWorld_GameController_LanguagecontrollerWrap.Register(L);
			GameWorld_GameController_OpenADcontrollerWrap.Register(L);
			GameWorld_GameController_IOScontrollerWrap.Register(L);
			GameWorld_GameController_UmengcontrollerWrap.Register(L);
			// The FairyGUI wrappers cover events, display objects, the G* widgets, transitions,
			// packages, pooling, relations, timers and its own tween types.
			FairyGUI_EventContextWrap.Register(L);
			FairyGUI_EventDispatcherWrap.Register(L);
			FairyGUI_EventListenerWrap.Register(L);
			FairyGUI_InputEventWrap.Register(L);
			FairyGUI_DisplayObjectWrap.Register(L);
			FairyGUI_ContainerWrap.Register(L);
			FairyGUI_StageWrap.Register(L);
			FairyGUI_ControllerWrap.Register(L);
			FairyGUI_GObjectWrap.Register(L);
			FairyGUI_GGraphWrap.Register(L);
			FairyGUI_GGroupWrap.Register(L);
			FairyGUI_GImageWrap.Register(L);
			FairyGUI_GLoaderWrap.Register(L);
			FairyGUI_GMovieClipWrap.Register(L);
			FairyGUI_TextFormatWrap.Register(L);
			FairyGUI_TextFieldWrap.Register(L);
			FairyGUI_GTextFieldWrap.Register(L);
			FairyGUI_GRichTextFieldWrap.Register(L);
			FairyGUI_GTextInputWrap.Register(L);
			FairyGUI_GComponentWrap.Register(L);
			FairyGUI_GListWrap.Register(L);
			FairyGUI_GRootWrap.Register(L);
			FairyGUI_GLabelWrap.Register(L);
			FairyGUI_GButtonWrap.Register(L);
			FairyGUI_GComboBoxWrap.Register(L);
			FairyGUI_GProgressBarWrap.Register(L);
			FairyGUI_GSliderWrap.Register(L);
			FairyGUI_PopupMenuWrap.Register(L);
			FairyGUI_ScrollPaneWrap.Register(L);
			FairyGUI_TransitionWrap.Register(L);
			FairyGUI_UIPackageWrap.Register(L);
			FairyGUI_WindowWrap.Register(L);
			FairyGUI_GObjectPoolWrap.Register(L);
			FairyGUI_RelationsWrap.Register(L);
			FairyGUI_RelationTypeWrap.Register(L);
			FairyGUI_TimersWrap.Register(L);
			FairyGUI_GTweenWrap.Register(L);
			FairyGUI_GTweenerWrap.Register(L);
			FairyGUI_EaseTypeWrap.Register(L);
			FairyGUI_TweenValueWrap.Register(L);
			FairyGUI_UIObjectFactoryWrap.Register(L);
			FairyGUI_PackageItemWrap.Register(L);
			FairyGUI_UIConfigWrap.Register(L);
			FairyGUI_UIContentScalerWrap.Register(L);
			FairyGUI_StageCameraWrap.Register(L);
			FairyGUI_GoWrapperWrap.Register(L);
			FairyGUI_TweenPropTypeWrap.Register(L);
			// FairyGUI delegate factories. The Lua names are the delegate type names without the
			// FairyGUI prefix.
			L.RegFunction("EventCallback1", new LuaInterface.LuaCSFunction(FairyGUI_EventCallback1));
			L.RegFunction("EventCallback0", new LuaInterface.LuaCSFunction(FairyGUI_EventCallback0));
			L.RegFunction("ListItemRenderer", new LuaInterface.LuaCSFunction(FairyGUI_ListItemRenderer));
			L.RegFunction("ListItemProvider", new LuaInterface.LuaCSFunction(FairyGUI_ListItemProvider));
			L.RegFunction("PlayCompleteCallback", new LuaInterface.LuaCSFunction(FairyGUI_PlayCompleteCallback));
			L.RegFunction("TransitionHook", new LuaInterface.LuaCSFunction(FairyGUI_TransitionHook));
			L.RegFunction("TimerCallback", new LuaInterface.LuaCSFunction(FairyGUI_TimerCallback));
			L.RegFunction("GTweenCallback", new LuaInterface.LuaCSFunction(FairyGUI_GTweenCallback));
			L.RegFunction("GTweenCallback1", new LuaInterface.LuaCSFunction(FairyGUI_GTweenCallback1));
			FairyGUI_Utils_ByteBufferWrap.Register(L);
			FairyGUI_UIContentScaler_ScaleModeWrap.Register(L);
			FairyGUI_UIContentScaler_ScreenMatchModeWrap.Register(L);
			// Factories for delegates nested in UIPackage, GObjectPool, UIObjectFactory and
			// UIConfig. loadCompleteCallback keeps the lower-case first letter of its delegate
			// type, so Lua has to call it with exactly that spelling.
			L.RegFunction("LoadResource", new LuaInterface.LuaCSFunction(FairyGUI_UIPackage_LoadResource));
			L.RegFunction("CreateObjectCallback", new LuaInterface.LuaCSFunction(FairyGUI_UIPackage_CreateObjectCallback));
			L.RegFunction("loadCompleteCallback", new LuaInterface.LuaCSFunction(FairyGUI_UIPackage_loadCompleteCallback));
			L.RegFunction("InitCallbackDelegate", new LuaInterface.LuaCSFunction(FairyGUI_GObjectPool_InitCallbackDelegate));
			L.RegFunction("GComponentCreator", new LuaInterface.LuaCSFunction(FairyGUI_UIObjectFactory_GComponentCreator));
			L.RegFunction("GLoaderCreator", new LuaInterface.LuaCSFunction(FairyGUI_UIObjectFactory_GLoaderCreator));
			L.RegFunction("SoundLoader", new LuaInterface.LuaCSFunction(FairyGUI_UIConfig_SoundLoader));
			// Spine wrappers and the factories for the delegates that Spine's animation state and
			// skeleton renderer types use.
			Spine_AnimationStateWrap.Register(L);
			Spine_Unity_SkeletonAnimationWrap.Register(L);
			Spine_Unity_SkeletonRendererWrap.Register(L);
			L.RegFunction("UpdateBonesDelegate", new LuaInterface.LuaCSFunction(Spine_Unity_UpdateBonesDelegate));
			L.RegFunction("MeshGeneratorDelegate", new LuaInterface.LuaCSFunction(Spine_Unity_MeshGeneratorDelegate));
			L.RegFunction("InstructionDelegate", new LuaInterface.LuaCSFunction(Spine_Unity_SkeletonRenderer_InstructionDelegate));
			L.RegFunction("SkeletonRendererDelegate", new LuaInterface.LuaCSFunction(Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
			L.RegFunction("TrackEntryDelegate", new LuaInterface.LuaCSFunction(Spine_AnimationState_TrackEntryDelegate));
			L.RegFunction("TrackEntryEventDelegate", new LuaInterface.LuaCSFunction(Spine_AnimationState_TrackEntryEventDelegate));
			// Project timeline, track, clip, debug, profiler, scene-root and UI manager wrappers.
			Tool_TimeLineManagerWrap.Register(L);
			CoreFoundation_ScriptTrackWrap.Register(L);
			CoreFoundation_ScriptClipWrap.Register(L);
			CoreFoundation_TransformTweenTrackWrap.Register(L);
			CoreFoundation_TransformTweenClipWrap.Register(L);
			CoreFoundation_PositionTweenTrackWrap.Register(L);
			CoreFoundation_PositionTweenClipWrap.Register(L);
			CoreFoundation_ELVANORDebugWrap.Register(L);
			CoreFoundation_ProfilerWrap.Register(L);
			CoreFoundation_Managers_SceneRootWrap.Register(L);
			UI_UIManagerWrap.Register(L);
			// Factories for the System delegates over string, plus Action<UnityEngine.Font>, which
			// Lua uses when a wrapped API needs a predicate, comparer or string callback.
			L.RegFunction("Func_string_bool", new LuaInterface.LuaCSFunction(System_Func_string_bool));
			L.RegFunction("Predicate_string", new LuaInterface.LuaCSFunction(System_Predicate_string));
			L.RegFunction("Action_string", new LuaInterface.LuaCSFunction(System_Action_string));
			L.RegFunction("Comparison_string", new LuaInterface.LuaCSFunction(System_Comparison_string));
			L.RegFunction("Action_UnityEngine_Font", new LuaInterface.LuaCSFunction(System_Action_UnityEngine_Font));
			// The collection wrappers go last: ArrayList, List<string> and
			// Dictionary<string,string>.
			System_Collections_ArrayListWrap.Register(L);
			System_Collections_Generic_List_stringWrap.Register(L);
			System_Collections_Generic_Dictionary_string_stringWrap.Register(L);
			// Closes the module opened at the top. Any registration placed after this line would
			// no longer go into that module.
			L.EndModule();
		}

	/// <summary>
	/// Lua-callable factory for DG.Tweening.TweenCallback. The MonoPInvokeCallback attribute marks
	/// this static method as a native callback of the LuaCSFunction shape, which ahead-of-time
	/// compiled targets require before the method can be handed to the Lua runtime. The method
	/// reads its inputs from the Lua stack and returns how many results it pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback(System.IntPtr L)
	{
		// Everything that can throw runs inside this try, so no managed exception passes back
		// across the native call boundary into Lua.
		try
		{
            // lua_gettop gives the number of arguments the Lua caller passed. TweenCallback(fn)
            // gives 1 and TweenCallback(fn, tbl) gives 2.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a count of exactly 1 takes this branch; every other count goes to the
			// two-argument path.
			if (count == 1)
			{
				// Single-argument form: the value at index 1 is read as a Lua function and wrapped
				// alone, so no table is bound to the delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Any count other than 1 ends up here, including 0 and counts above 2. This path
				// reads only indexes 1 and 2, so a third or later argument is ignored.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Index 2 is read through CheckLuaTable, and the function and the table go into
				// Create together, which binds the pair into one delegate.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Both branches push exactly one value, the new delegate, so returning 1 tells Lua to
			// take that single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// An exception from any of the checks or from delegate creation is handed to
			// toluaL_exception. Its return value goes back to Lua, so the failure reaches the
			// script as a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Same factory pattern, but for the generic TweenCallback&lt;int&gt;, a callback that takes
	/// one int. The int type argument is fixed here, so this factory never builds a TweenCallback
	/// with another parameter type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback_int(System.IntPtr L)
	{
		try
		{
            // A call TweenCallback_int(fn) has one argument and takes the first branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// TweenCallback_int(fn, tbl) comes here. The function is still read from index 1
				// and the table from index 2, the same layout as the plain TweenCallback factory.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The single pushed value is a TweenCallback<int>.
			return 1;
		}
        catch(System.Exception e)
        {
			// The same exception hand-off used by every factory in this class.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Builds a DOGetter&lt;float&gt;, the delegate DOTween calls to read a float's current value.
	/// The Lua function wrapped here therefore stands in for the read side of a float tween.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(System.IntPtr L)
	{
		try
		{
            // The argument count alone picks the branch; the types of the arguments are not looked
            // at until the checks below run.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// DOGetter_float(fn) wraps fn alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// DOGetter_float(fn, tbl) binds fn together with tbl. A value at index 2 that is
				// not a table is rejected by the check below instead of being passed on to Create.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1 for the pushed DOGetter<float>.
			return 1;
		}
        catch(System.Exception e)
        {
			// A failed check or a failed Create becomes a Lua error here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Builds the DOSetter&lt;float&gt; that goes with DOGetter_float; DOTween calls it with each
	/// interpolated float. Used together, the two let Lua drive a float tween whose value lives in
	/// script state.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(System.IntPtr L)
	{
		try
		{
            // Argument count as passed by Lua; only 1 selects the single-function path.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// DOSetter_float(fn): fn becomes the whole setter.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// The two-argument layout is the same as in the getter: function at index 1, table
				// at index 2.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result: the setter delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts the exception into a Lua error through toluaL_exception and returns its
			// value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;double&gt; factory, the double-precision counterpart of DOGetter_float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(System.IntPtr L)
	{
		try
		{
            // lua_gettop counts every argument on the stack, so a call like DOGetter_double(fn,
            // tbl, extra) gives 3 and takes the else path.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One argument: the delegate wraps only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// In that three-argument example only indexes 1 and 2 are read here; extra is
				// never checked.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Pushes and returns exactly one delegate, whichever branch ran.
			return 1;
		}
        catch(System.Exception e)
        {
			// Any failure in the try ends here and is reported to Lua instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;double&gt; factory, the partner of DOGetter_double, for tweens that write
	/// doubles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(System.IntPtr L)
	{
		try
		{
            // The branch below depends on this count alone.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-plus-table form; Create receives both values.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single-result return.
			return 1;
		}
        catch(System.Exception e)
        {
			// The same exception-to-Lua-error conversion as the other factories.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;int&gt; factory. The delegate type fixes the value type to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(System.IntPtr L)
	{
		try
		{
            // Number of Lua arguments; 1 selects the short path.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// DOGetter_int(fn) wraps fn by itself.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// DOGetter_int(fn, tbl) binds the table together with the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The delegate is the only value left for Lua to read.
			return 1;
		}
        catch(System.Exception e)
        {
			// Failures turn into Lua errors instead of managed exceptions.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;int&gt; factory, used together with DOGetter_int for integer tweens.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(System.IntPtr L)
	{
		try
		{
            // Counted once here and used only to choose between the two branches.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The one-argument call wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// The two-argument call additionally checks index 2 as a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1, the count of pushed results.
			return 1;
		}
        catch(System.Exception e)
        {
			// Routes any exception through toluaL_exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;uint&gt; factory for unsigned 32-bit values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(System.IntPtr L)
	{
		try
		{
            // Argument count from the Lua stack.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// With exactly one argument, only the function is wrapped.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Any other count: function at 1 and table at 2, both passed to Create.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Exactly one pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Reports failures to Lua as errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;uint&gt; factory, the write side for unsigned 32-bit tweens.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(System.IntPtr L)
	{
		try
		{
            // The branch choice depends only on this number.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Delegate bound to a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The delegate is returned as a single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off to the Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;long&gt; factory for signed 64-bit values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(System.IntPtr L)
	{
		try
		{
            // Lua argument count; 1 versus anything else.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// DOGetter_long(fn) path.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// DOGetter_long(fn, tbl) path; the table is checked before Create runs.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns the one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Turns exceptions into Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;long&gt; factory, the partner of DOGetter_long.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(System.IntPtr L)
	{
		try
		{
            // Number of arguments on the stack.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function, no bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table bound together.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result pushed.
			return 1;
		}
        catch(System.Exception e)
        {
			// The same error conversion as every other factory here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;ulong&gt; factory for unsigned 64-bit values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(System.IntPtr L)
	{
		try
		{
            // Count of the Lua caller's arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One argument: the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Two or more arguments, or none: indexes 1 and 2 are read.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One delegate returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exceptions become Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;ulong&gt; factory, the write side for unsigned 64-bit tweens.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(System.IntPtr L)
	{
		try
		{
            // Chooses the branch below.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single pushed result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception reported to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;string&gt; factory, for tweens whose value is a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(System.IntPtr L)
	{
		try
		{
            // The number of arguments decides which Create overload is used.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps fn alone for DOGetter_string(fn).
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Binds fn and tbl for DOGetter_string(fn, tbl).
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One delegate back to Lua.
			return 1;
		}
        catch(System.Exception e)
        {
			// Failure is turned into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;string&gt; factory, the partner of DOGetter_string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(System.IntPtr L)
	{
		try
		{
            // Argument count for the branch choice.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts the exception for Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Vector2&gt; factory. The getter returns a whole Vector2, so the Lua function
	/// supplies both components in one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L)
	{
		try
		{
            // Counts the arguments; 1 takes the short path.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only Vector2 getter.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Vector2 getter bound to a table as well.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The Vector2 getter is the single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Errors from the checks or from Create reach Lua here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Vector2&gt; factory, which receives the interpolated Vector2 on each update.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L)
	{
		try
		{
            // Branch selector.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Setter wrapping only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Setter wrapping the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Vector3&gt; factory for three-component vector tweens.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L)
	{
		try
		{
            // Number of Lua arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Vector3 getter from one function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Vector3 getter from a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns a single value.
			return 1;
		}
        catch(System.Exception e)
        {
			// Reports the failure as a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Vector3&gt; factory, the write side that goes with DOGetter_UnityEngine_Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L)
	{
		try
		{
            // Argument count picks the Create overload.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception converted.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Vector4&gt; factory for four-component vectors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(System.IntPtr L)
	{
		try
		{
            // Count of arguments on the stack.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Only the function is wrapped.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// The table at index 2 is bound as well.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The single delegate result.
			return 1;
		}
        catch(System.Exception e)
        {
			// The Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Vector4&gt; factory, the partner of the Vector4 getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single-function setter.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Setter with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception to Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Quaternion&gt; factory for rotation tweens that read a full quaternion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(System.IntPtr L)
	{
		try
		{
            // The argument count drives the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Quaternion getter from the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Quaternion getter from a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One delegate returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Errors are passed to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Quaternion&gt; factory, which receives each interpolated rotation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only setter.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-and-table setter.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception handling as in the other factories.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Color&gt; factory for tweening a colour value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Color(System.IntPtr L)
	{
		try
		{
            // Branch selector from the argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Colour getter wrapping only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Colour getter with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// The one pushed value.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts exceptions to Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Color&gt; factory, the write side for colour tweens.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Color(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns a single delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;Rect&gt; factory for tweens over a Rect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L)
	{
		try
		{
            // Chooses between the two Create overloads.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Rect getter from one function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Rect getter from a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result on the stack.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;Rect&gt; factory, the partner of DOGetter_UnityEngine_Rect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L)
	{
		try
		{
            // Counts the Lua arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function with table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single value returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Turns exceptions into Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOGetter&lt;RectOffset&gt; factory. RectOffset is a class rather than a struct, so unlike
	/// the other getters here this delegate returns an object reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L)
	{
		try
		{
            // Number of arguments passed.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// RectOffset getter from the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// RectOffset getter bound to a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// DOSetter&lt;RectOffset&gt; factory, the last of the DOTween getter and setter pairs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Setter wrapping only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Setter wrapping the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception converted for Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for VideoPlayer.EventHandler, Unity's handler type that receives the VideoPlayer
	/// raising the event. Lua reaches it under the bare name EventHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_EventHandler(System.IntPtr L)
	{
		try
		{
            // Argument count decides the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Handler built from a function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Handler built from a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One handler delegate returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exceptions become Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for VideoPlayer.ErrorEventHandler, whose handler receives the player and an error
	/// message string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_ErrorEventHandler(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only handler.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Handler with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Reports failures to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for VideoPlayer.TimeEventHandler, whose handler receives the player and a double
	/// time value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_TimeEventHandler(System.IntPtr L)
	{
		try
		{
            // Branch selector.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns the one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for VideoPlayer.FrameReadyEventHandler, whose handler receives the player and a long
	/// frame index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Two-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed handler.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for Camera.CameraCallback, a callback that receives a Camera. Registered under the
	/// name CameraCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L)
	{
		try
		{
            // Counts the Lua arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only callback.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Callback with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts the exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for AudioClip.PCMReaderCallback, which receives a float array of sample data.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Callback wrapping only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Callback wrapping a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exceptions go to Lua as errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 


	/// <summary>
	/// Factory for AudioClip.PCMSetPositionCallback, which receives an int sample position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L)
	{
		try
		{
            // Selects the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One value returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for RectTransform.ReapplyDrivenProperties, a callback that receives a RectTransform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Delegate from the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Delegate from a function and a table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for the parameterless UnityAction, the delegate type that UnityEvent listeners use.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// UnityAction(fn) wraps fn alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// UnityAction(fn, tbl) binds the table as well.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts exceptions for Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for Application.LowMemoryCallback, a parameterless callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Reports the error to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for Application.AdvertisingIdentifierCallback, whose callback receives an identifier
	/// string, a tracking flag and an error message string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L)
	{
		try
		{
            // Argument count selects the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception converted.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for Application.LogCallback, whose callback receives the log message, the stack
	/// trace and a LogType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L)
	{
		try
		{
            // Number of Lua arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single-function callback.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Callback with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for Font.FontTextureRebuildCallback, a parameterless callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Font_FontTextureRebuildCallback(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single delegate returned.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.EventCallback1, reachable from Lua as EventCallback1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_EventCallback1(System.IntPtr L)
	{
		try
		{
            // Argument count picks the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.EventCallback1>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.EventCallback1>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exceptions become Lua errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.EventCallback0, the companion of EventCallback1 registered under its
	/// own name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_EventCallback0(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.EventCallback0>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.EventCallback0>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts the exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.ListItemRenderer delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_ListItemRenderer(System.IntPtr L)
	{
		try
		{
            // Counts the arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.ListItemRenderer>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.ListItemRenderer>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.ListItemProvider delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_ListItemProvider(System.IntPtr L)
	{
		try
		{
            // Branch selector.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.ListItemProvider>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.ListItemProvider>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.PlayCompleteCallback delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_PlayCompleteCallback(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.PlayCompleteCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function with the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.PlayCompleteCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.TransitionHook delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_TransitionHook(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.TransitionHook>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Two-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.TransitionHook>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One delegate pushed.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.TimerCallback delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_TimerCallback(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.TimerCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.TimerCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns the delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts errors for Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.GTweenCallback delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_GTweenCallback(System.IntPtr L)
	{
		try
		{
            // Argument count selects the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps only the function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GTweenCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GTweenCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for FairyGUI.GTweenCallback1, registered separately from GTweenCallback because it
	/// is a different delegate type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_GTweenCallback1(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GTweenCallback1>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Delegate with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GTweenCallback1>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception converted.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for the delegate type nested in UIPackage as LoadResource. Lua calls it under the
	/// bare name LoadResource.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIPackage_LoadResource(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.LoadResource>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.LoadResource>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Reports errors to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for UIPackage.CreateObjectCallback delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIPackage_CreateObjectCallback(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.CreateObjectCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Two-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.CreateObjectCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for UIPackage.loadCompleteCallback. The Lua name and the C# type name share the same
	/// lower-case spelling.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIPackage_loadCompleteCallback(System.IntPtr L)
	{
		try
		{
            // Chooses the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.loadCompleteCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIPackage.loadCompleteCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for GObjectPool.InitCallbackDelegate delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_GObjectPool_InitCallbackDelegate(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts exceptions.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for UIObjectFactory.GComponentCreator delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIObjectFactory_GComponentCreator(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single-function delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception to Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for UIObjectFactory.GLoaderCreator delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIObjectFactory_GLoaderCreator(System.IntPtr L)
	{
		try
		{
            // Branch selector.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single pushed value.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for UIConfig.SoundLoader delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FairyGUI_UIConfig_SoundLoader(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIConfig.SoundLoader>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<FairyGUI.UIConfig.SoundLoader>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 


	/// <summary>
	/// Factory for Spine.Unity.UpdateBonesDelegate, registered in the root module as
	/// UpdateBonesDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_UpdateBonesDelegate(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 


	/// <summary>
	/// Factory for Spine.Unity.MeshGeneratorDelegate delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_MeshGeneratorDelegate(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for SkeletonRenderer.InstructionDelegate delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_SkeletonRenderer_InstructionDelegate(System.IntPtr L)
	{
		try
		{
            // Chooses the branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns 1.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for SkeletonRenderer.SkeletonRendererDelegate delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function with the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One pushed delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for AnimationState.TrackEntryDelegate delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_AnimationState_TrackEntryDelegate(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// One-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Two-argument form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

	/// <summary>
	/// Factory for AnimationState.TrackEntryEventDelegate, a type separate from TrackEntryDelegate
	/// with its own factory.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_AnimationState_TrackEntryEventDelegate(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function only.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function and table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns the delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts exceptions.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 


	/// <summary>
	/// Factory for Func&lt;string,bool&gt;. The resulting delegate takes a string and returns a
	/// bool, so the wrapped Lua function supplies that bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_string_bool(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<string,bool>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Func<string,bool>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception to Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 
	/// <summary>
	/// Factory for Predicate&lt;string&gt;. It has the same string-to-bool shape as
	/// Func&lt;string,bool&gt; but is a distinct delegate type, so a wrapped API that takes a
	/// Predicate needs this one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_string(System.IntPtr L)
	{
		try
		{
            // Number of arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single function.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Predicate<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function plus table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Predicate<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error on failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 
	/// <summary>
	/// Factory for Action&lt;string&gt;, a callback that takes a string and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string(System.IntPtr L)
	{
		try
		{
            // Branch selector.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Function-only form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Function-with-table form.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Single pushed value.
			return 1;
		}
        catch(System.Exception e)
        {
			// Exception hand-off.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 
	/// <summary>
	/// Factory for Comparison&lt;string&gt;, which takes two strings and returns an int whose sign
	/// orders them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_string(System.IntPtr L)
	{
		try
		{
            // Counts arguments.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Wraps the function alone.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Comparison<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Wraps the function and the table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Comparison<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// One result.
			return 1;
		}
        catch(System.Exception e)
        {
			// Converts the exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 
	/// <summary>
	/// Factory for Action&lt;UnityEngine.Font&gt;, a callback that receives a Font.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_Font(System.IntPtr L)
	{
		try
		{
            // Argument count.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Single-function delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Create(arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// Delegate with a bound table.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Returns one delegate.
			return 1;
		}
        catch(System.Exception e)
        {
			// Lua error path, the same as in every factory above.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
	} 

}
