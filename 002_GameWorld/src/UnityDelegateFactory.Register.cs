/*
 * Builds the lookup tables that tie each supported callback delegate type to the factory members
 * that create, check and push it. Register empties the shared Type-keyed dictionary and refills it
 * with 70 entries. It then fills the DelegateTraits, TypeTraits and StackTraits slots for the same
 * 70 types, listed in the same sequence. The dictionary is looked up with a Type object at run
 * time, while each generic static is chosen by its type argument at compile time. The dictionary
 * block runs first, so an exception from any Add stops Register with the dictionary only partly
 * rebuilt and every trait slot left as it was before the call. The DelegateFactory alias names
 * UnityDelegateFactory itself, so every DelegateFactory member used here is reached through this
 * same class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using DelegateFactory = UnityDelegateFactory;
public partial class UnityDelegateFactory
{
	/// <summary>
	/// Fills four registries for the same set of callback types: the shared type-to-creator
	/// dictionary, then the DelegateTraits, TypeTraits and StackTraits slots. A type that appears
	/// in one block must also be added to the other three with the matching factory member, or the
	/// registries disagree about which callback types are supported.
	/// </summary>
	public static void Register()
	{
		// This is a reference to the shared static dictionary, not a copy. Clearing and filling it
		// here changes what every reader of DelegateFactory.dict sees.
		Dictionary<Type, DelegateFactory.DelegateCreate> dict = DelegateFactory.dict;
		// Dictionary.Add throws ArgumentException on a duplicate key. Clearing first means a
		// second call to Register rebuilds the table instead of failing on the first entry. It
		// also drops any entries added elsewhere before this call, so those must be added again
		// afterwards.
		dict.Clear();
		// Keys are exact closed generic types, so DOGetter<float> and DOGetter<double> are
		// separate entries. A tween over a value type that is not listed here has no creator in
		// this table.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
		// If an Add anywhere in this block throws, Register stops on that line. The entries added
		// before it stay in the dictionary, while later entries and all three trait blocks are
		// skipped on this call.
		dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
		// double has its own key, and a Type lookup does not widen. typeof(DOGetter<double>)
		// matches only this line, never the float getter two lines up, even though a float value
		// fits in a double.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
		// int, uint, long and ulong each get a getter and a setter, 8 entries in all. Signed and
		// unsigned types of the same size are different Type objects, so DOGetter<int> never finds
		// the creator registered for DOGetter<uint>.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
		// The uint pair sits apart from the int pair. Integer types such as short or byte have no
		// pair anywhere in this list, so typeof(DOGetter<short>) finds no key in this table.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
		// long pair. Together with the ulong pair below, it brings the numeric getters and
		// setters, float through ulong, to 12 entries before the string pair.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
		// The string getter and setter are keyed on their own closed types, apart from the numeric
		// ones above.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
		// With the string setter the table holds 14 entries, seven getter and setter pairs, before
		// the Unity value types begin.
		dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
		// Vector2, Vector3 and Vector4 are Unity structs, so a getter of these types returns a
		// copy. Changing that copy leaves the source untouched until the setter is called with the
		// new value.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
		// The Vector3 pair is keyed apart from the Vector2 and Vector4 pairs, because each closed
		// argument is a separate Type.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
		// The Quaternion pair is a distinct closed type. A rotation getter is never served by the
		// Vector4 creator, even though both structs hold four float components.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
		// Color is another four-float Unity struct with keys of its own, separate from Vector4 and
		// Quaternion.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
		// Rect pair. With the RectOffset pair below, the getter and setter section ends at 28
		// entries: 14 types, each with one getter and one setter.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		// RectOffset is listed next to the struct types, but it is a class, so a getter or setter
		// for it hands over a reference rather than a copied value.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		// Because RectOffset is a class, null is a valid value of the type this setter takes,
		// which cannot happen for any of the struct types above.
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		// The non-generic TweenCallback and TweenCallback<int> are distinct types and each needs
		// its own entry.
		dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
		// TweenCallback<int> ends the tween callbacks. Added to the 28 getter and setter keys, the
		// table now holds 30 entries.
		dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_int));
		// CameraCallback is nested inside UnityEngine.Camera. The typeof expression must keep the
		// Camera qualifier to name that nested type.
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		// EventCallback1 and EventCallback0 are separate delegate types. Registering one does not
		// cover the other.
		dict.Add(typeof(FairyGUI.EventCallback1), new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback1));
		// EventCallback0 comes after EventCallback1. The order of Add calls has no effect on a
		// Type lookup.
		dict.Add(typeof(FairyGUI.EventCallback0), new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback0));
		// ListItemRenderer and ListItemProvider are two unrelated delegate types with their own
		// creators. Registering one list callback does not make the other available.
		dict.Add(typeof(FairyGUI.ListItemRenderer), new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemRenderer));
		dict.Add(typeof(FairyGUI.ListItemProvider), new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemProvider));
		// PlayCompleteCallback and TransitionHook are separate FairyGUI delegate types, each keyed
		// on its own.
		dict.Add(typeof(FairyGUI.PlayCompleteCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_PlayCompleteCallback));
		dict.Add(typeof(FairyGUI.TransitionHook), new DelegateFactory.DelegateCreate(factory.FairyGUI_TransitionHook));
		// Three delegate types nested in FairyGUI.UIPackage follow. A nested type's key includes
		// its enclosing type, so a delegate called LoadResource declared anywhere else would be a
		// different key.
		dict.Add(typeof(FairyGUI.UIPackage.LoadResource), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_LoadResource));
		dict.Add(typeof(FairyGUI.UIPackage.CreateObjectCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_CreateObjectCallback));
		// The lower-case name must match the nested type's declared spelling exactly. C# is
		// case-sensitive, so the typeof expression resolves only with that spelling.
		dict.Add(typeof(FairyGUI.UIPackage.loadCompleteCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_loadCompleteCallback));
		dict.Add(typeof(FairyGUI.GObjectPool.InitCallbackDelegate), new DelegateFactory.DelegateCreate(factory.FairyGUI_GObjectPool_InitCallbackDelegate));
		// TimerCallback, GTweenCallback and GTweenCallback1 are three keys. GTweenCallback1 is
		// named here with no type argument, so it is its own non-generic type, not a closed form
		// of GTweenCallback as TweenCallback<int> is of TweenCallback.
		dict.Add(typeof(FairyGUI.TimerCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_TimerCallback));
		dict.Add(typeof(FairyGUI.GTweenCallback), new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback));
		dict.Add(typeof(FairyGUI.GTweenCallback1), new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback1));
		// GComponentCreator and GLoaderCreator are both nested in FairyGUI.UIObjectFactory and
		// need one entry each.
		dict.Add(typeof(FairyGUI.UIObjectFactory.GComponentCreator), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIObjectFactory_GComponentCreator));
		dict.Add(typeof(FairyGUI.UIObjectFactory.GLoaderCreator), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIObjectFactory_GLoaderCreator));
		// SoundLoader, nested in FairyGUI.UIConfig, is the last of 16 FairyGUI entries and brings
		// the table to 47.
		dict.Add(typeof(FairyGUI.UIConfig.SoundLoader), new DelegateFactory.DelegateCreate(factory.FairyGUI_UIConfig_SoundLoader));
		// Four Spine.Unity types follow. UpdateBonesDelegate and MeshGeneratorDelegate are named
		// straight from the namespace, while the other two sit inside SkeletonRenderer, so their
		// typeof paths carry that extra level.
		dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
		dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
		dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
		// SkeletonRendererDelegate closes the Spine.Unity group. The table now holds 51 entries.
		dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
		// Func<string, bool>, Predicate<string> and Comparison<string> are different delegate
		// types even where signatures overlap. Lookup is by exact type, so each needs its own key.
		dict.Add(typeof(System.Func<string, bool>), new DelegateFactory.DelegateCreate(factory.System_Func_string_bool));
		// The two Spine.AnimationState delegate types follow Func<string, bool>, 52 entries in.
		// TrackEntryDelegate and TrackEntryEventDelegate are distinct nested types with separate
		// creators.
		dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
		dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
		// The AudioClip reader and set-position callbacks are separate nested Unity delegate
		// types, and they bring the table to 56 entries.
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		// Predicate<string> has the same parameter and return shape as the Func<string, bool>
		// entry, yet it is keyed separately because the types differ.
		dict.Add(typeof(Predicate<string>), new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
		// Action<string> returns nothing. It differs from Predicate<string> and Func<string, bool>
		// in return type as well as in type identity.
		dict.Add(typeof(Action<string>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
		// Comparison<string> takes two strings and returns an int. With it, the three System
		// delegates in this run bring the table to 59.
		dict.Add(typeof(Comparison<string>), new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
		// ReapplyDrivenProperties is nested in RectTransform, and its key includes that enclosing
		// type.
		dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		// Only the non-generic UnityAction is registered. Any UnityAction<T> closed over an
		// argument is a different key and has no entry in this table.
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
		// Three delegate types nested in UnityEngine.Application follow, LowMemoryCallback,
		// AdvertisingIdentifierCallback and LogCallback. They fill entries 62 to 64.
		dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
		dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
		// FontTextureRebuildCallback is nested in UnityEngine.Font. The Action<UnityEngine.Font>
		// entry below is a separate System delegate, so neither entry covers the other.
		dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
		// Action<UnityEngine.Font> is keyed apart from Action<string>. Every generic argument
		// gives a distinct closed type.
		dict.Add(typeof(Action<UnityEngine.Font>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
		// Each of the four VideoPlayer handler types gets its own key. With them the dictionary
		// reaches 70 entries, the same count that each trait block below sets up.
		dict.Add(typeof(UnityEngine.Video.VideoPlayer.EventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
		dict.Add(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
		dict.Add(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
		// Last dictionary entry. Once this Add returns without throwing, the full table of 70 keys
		// is in place before any trait slot is touched.
		dict.Add(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
		// DelegateTraits<T> is a generic static class, so each closed T has its own slot. Init
		// here stores the creator for exactly this delegate type, the same creator that was added
		// to the dictionary for that type. If Register runs again, each Init call is repeated for
		// the same type.
		DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
		// The creator passed here is a new delegate object, not the instance already stored in
		// dict for DOSetter<float>. Both point at the same factory member, but code that compares
		// them by reference sees two objects.
		DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
		// DelegateTraits<DOGetter<double>> has static storage apart from
		// DelegateTraits<DOGetter<float>>. The 70 Init calls in this block reach 70 distinct
		// closed classes.
		DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
		DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
		// The integer slots follow the dictionary block's order, int, uint, long, ulong, so the
		// two blocks can be compared line by line. What must hold is that each type gets the same
		// factory member in both.
		DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
		DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
		DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
		DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
		// long and ulong slots, the last of the 12 numeric getter and setter slots.
		DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
		DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
		DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
		DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
		// String slots. A type added to the dictionary but left out of this block would be found
		// by a Type lookup, yet Register would never call Init for its DelegateTraits slot.
		DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
		DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
		// Vector2 through Rect use the same creators as their dictionary entries, one getter slot
		// and one setter slot per struct.
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		// Every creator in this block is wrapped in the same DelegateCreate type. The compiler
		// therefore accepts any creator on any slot, and only the member name ties this RectOffset
		// creator to DOGetter<UnityEngine.RectOffset>.
		DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		// Same creator as the TweenCallback dictionary entry. Keeping them the same method keeps
		// the two lookup paths in agreement.
		DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
		// TweenCallback<int> has a slot separate from the non-generic TweenCallback slot on the
		// line above.
		DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_int));
		// CameraCallback slot, with the same factory member as its dictionary entry.
		DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		// The 16 FairyGUI slots run in the same sequence as in the dictionary block, from
		// EventCallback1 to SoundLoader.
		DelegateTraits<FairyGUI.EventCallback1>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback1));
		DelegateTraits<FairyGUI.EventCallback0>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_EventCallback0));
		DelegateTraits<FairyGUI.ListItemRenderer>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemRenderer));
		DelegateTraits<FairyGUI.ListItemProvider>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_ListItemProvider));
		DelegateTraits<FairyGUI.PlayCompleteCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_PlayCompleteCallback));
		DelegateTraits<FairyGUI.TransitionHook>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TransitionHook));
		// The three UIPackage nested types each get their own slot, matching the three UIPackage
		// dictionary keys.
		DelegateTraits<FairyGUI.UIPackage.LoadResource>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_LoadResource));
		DelegateTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_CreateObjectCallback));
		DelegateTraits<FairyGUI.UIPackage.loadCompleteCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIPackage_loadCompleteCallback));
		DelegateTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GObjectPool_InitCallbackDelegate));
		DelegateTraits<FairyGUI.TimerCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_TimerCallback));
		DelegateTraits<FairyGUI.GTweenCallback>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback));
		DelegateTraits<FairyGUI.GTweenCallback1>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_GTweenCallback1));
		DelegateTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIObjectFactory_GComponentCreator));
		DelegateTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIObjectFactory_GLoaderCreator));
		DelegateTraits<FairyGUI.UIConfig.SoundLoader>.Init(new DelegateFactory.DelegateCreate(factory.FairyGUI_UIConfig_SoundLoader));
		// Four Spine.Unity slots. The two nested in SkeletonRenderer keep the enclosing type in
		// the generic argument, just as their typeof keys do.
		DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
		DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
		DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
		DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
		// Func<string, bool> gets its own DelegateTraits slot, separate from the Predicate<string>
		// slot below.
		DelegateTraits<System.Func<string, bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_string_bool));
		// As in the dictionary block, the Spine.AnimationState pair follows Func<string, bool>.
		DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
		DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
		// AudioClip reader and set-position slots, each with its own creator.
		DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		// Predicate<string> gets the System_Predicate_string creator, not the one for Func<string,
		// bool>, even though both delegate types take a string and return bool.
		DelegateTraits<Predicate<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
		DelegateTraits<Action<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string));
		DelegateTraits<Comparison<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
		DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		// Slot for the non-generic UnityAction only.
		DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
		// Three Application callback slots, in the same order as their dictionary entries.
		DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
		DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
		DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
		// The Action<UnityEngine.Font> slot is separate from the Action<string> slot, because
		// DelegateTraits is closed over each argument.
		DelegateTraits<Action<UnityEngine.Font>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
		// VideoPlayer handler slots, four in all, ending this block.
		DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
		DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
		DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
		// Last DelegateTraits slot. This makes 70 Init calls, one for each dictionary key.
		DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
		// TypeTraits<T>.Init takes a check of shape (IntPtr, int) -> bool: the scripting state
		// handle and a stack index, answering whether the value there can be used as T. Each
		// Check_ member must belong to the same T as its slot.
		TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_float));
		// Every check is wrapped in the same Func<IntPtr, int, bool> type, so the compiler accepts
		// any Check_ member of that shape on any slot. Only the member name ties a check to its T.
		TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_float));
		// The double getter check is separate from the float getter check.
		TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_double));
		TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_double));
		// Integer getter and setter checks, in the same int, uint, long, ulong order as the
		// creators.
		TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_int));
		TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_int));
		TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_uint));
		TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_uint));
		TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_long));
		TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_long));
		TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_ulong));
		TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_ulong));
		// String getter and setter checks.
		TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_string));
		TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_string));
		// Each struct's getter and setter get separate checks, because DOGetter<Vector2> and
		// DOSetter<Vector2> are different closed types with their own TypeTraits slots.
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color));
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		// RectOffset checks end the 28 getter and setter slots.
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		// The check for the non-generic TweenCallback is registered separately from the one for
		// TweenCallback<int>.
		TypeTraits<DG.Tweening.TweenCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_TweenCallback));
		TypeTraits<DG.Tweening.TweenCallback<int>>.Init(new Func<IntPtr, int, bool>(factory.Check_DG_Tweening_TweenCallback_int));
		// CameraCallback check. It is one of the 70 TypeTraits slots this block sets.
		TypeTraits<UnityEngine.Camera.CameraCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Camera_CameraCallback));
		// FairyGUI checks run from EventCallback1 to SoundLoader, 16 slots, matching the 16
		// creators.
		TypeTraits<FairyGUI.EventCallback1>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_EventCallback1));
		TypeTraits<FairyGUI.EventCallback0>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_EventCallback0));
		TypeTraits<FairyGUI.ListItemRenderer>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_ListItemRenderer));
		TypeTraits<FairyGUI.ListItemProvider>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_ListItemProvider));
		TypeTraits<FairyGUI.PlayCompleteCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_PlayCompleteCallback));
		TypeTraits<FairyGUI.TransitionHook>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_TransitionHook));
		// The UIPackage nested types each get their own check.
		TypeTraits<FairyGUI.UIPackage.LoadResource>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIPackage_LoadResource));
		TypeTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIPackage_CreateObjectCallback));
		TypeTraits<FairyGUI.UIPackage.loadCompleteCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIPackage_loadCompleteCallback));
		TypeTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_GObjectPool_InitCallbackDelegate));
		TypeTraits<FairyGUI.TimerCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_TimerCallback));
		TypeTraits<FairyGUI.GTweenCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_GTweenCallback));
		TypeTraits<FairyGUI.GTweenCallback1>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_GTweenCallback1));
		// The UIObjectFactory creator types each get their own check.
		TypeTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIObjectFactory_GComponentCreator));
		TypeTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIObjectFactory_GLoaderCreator));
		TypeTraits<FairyGUI.UIConfig.SoundLoader>.Init(new Func<IntPtr, int, bool>(factory.Check_FairyGUI_UIConfig_SoundLoader));
		// Spine.Unity checks, four in all.
		TypeTraits<Spine.Unity.UpdateBonesDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_Unity_UpdateBonesDelegate));
		TypeTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_Unity_SkeletonRenderer_InstructionDelegate));
		TypeTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_Unity_MeshGeneratorDelegate));
		TypeTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
		// Checks are per closed type as well, so Func<string, bool> and Predicate<string> each get
		// their own check.
		TypeTraits<System.Func<string, bool>>.Init(new Func<IntPtr, int, bool>(factory.Check_System_Func_string_bool));
		// Spine.AnimationState checks, placed after Func<string, bool> as in the blocks above.
		TypeTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_AnimationState_TrackEntryDelegate));
		TypeTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new Func<IntPtr, int, bool>(factory.Check_Spine_AnimationState_TrackEntryEventDelegate));
		// AudioClip callback checks.
		TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMReaderCallback));
		TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback));
		// The Func<string, bool> check above never answers for this type, because
		// TypeTraits<Predicate<string>> is its own closed class.
		TypeTraits<Predicate<string>>.Init(new Func<IntPtr, int, bool>(factory.Check_System_Predicate_string));
		// The Action<string> check is separate from the Predicate<string> and Comparison<string>
		// checks on either side of it.
		TypeTraits<Action<string>>.Init(new Func<IntPtr, int, bool>(factory.Check_System_Action_string));
		TypeTraits<Comparison<string>>.Init(new Func<IntPtr, int, bool>(factory.Check_System_Comparison_string));
		// RectTransform nested delegate check.
		TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties));
		TypeTraits<UnityEngine.Events.UnityAction>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction));
		// Application callback checks, three slots.
		TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_LowMemoryCallback));
		TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback));
		TypeTraits<UnityEngine.Application.LogCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_LogCallback));
		TypeTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Font_FontTextureRebuildCallback));
		// The Action<UnityEngine.Font> check is kept apart from the FontTextureRebuildCallback
		// check on the line before.
		TypeTraits<Action<UnityEngine.Font>>.Init(new Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Font));
		// VideoPlayer handler checks, four slots.
		TypeTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_EventHandler));
		TypeTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler));
		TypeTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_TimeEventHandler));
		// The 70th TypeTraits slot, ending the check block before the push assignments start.
		TypeTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(new Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
		// StackTraits<T>.Push is a plain static field assignment, not an Init call. A later
		// assignment for the same T replaces this one. The Action<IntPtr, T> type must name the
		// same T as the slot, or the line does not compile.
		StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<float>>(factory.Push_DG_Tweening_Core_DOGetter_float);
		// This tie to T is stricter than in the creator and check blocks, where all slots share
		// one wrapper type. A Push member compiles on another type's slot only if its second
		// parameter type accepts that delegate type.
		StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<float>>(factory.Push_DG_Tweening_Core_DOSetter_float);
		// The double getter and setter have their own push slots.
		StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<double>>(factory.Push_DG_Tweening_Core_DOGetter_double);
		StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<double>>(factory.Push_DG_Tweening_Core_DOSetter_double);
		// Integer push slots, in the order int, uint, long, ulong.
		StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<int>>(factory.Push_DG_Tweening_Core_DOGetter_int);
		StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<int>>(factory.Push_DG_Tweening_Core_DOSetter_int);
		StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<uint>>(factory.Push_DG_Tweening_Core_DOGetter_uint);
		StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<uint>>(factory.Push_DG_Tweening_Core_DOSetter_uint);
		// long and ulong push slots, the last of the numeric pushes.
		StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<long>>(factory.Push_DG_Tweening_Core_DOGetter_long);
		StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<long>>(factory.Push_DG_Tweening_Core_DOSetter_long);
		StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<ulong>>(factory.Push_DG_Tweening_Core_DOGetter_ulong);
		StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<ulong>>(factory.Push_DG_Tweening_Core_DOSetter_ulong);
		// Each push member receives the IntPtr handle and a delegate of the slot's closed type.
		StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<string>>(factory.Push_DG_Tweening_Core_DOGetter_string);
		StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<string>>(factory.Push_DG_Tweening_Core_DOSetter_string);
		// Vector2 and Vector3 push slots, one per getter type and one per setter type.
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		// Quaternion, Color and Rect push slots follow in the same order as before.
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color);
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		// RectOffset push slots end the 28 getter and setter pushes.
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		// Push for TweenCallback, kept in step with its dictionary, DelegateTraits and TypeTraits
		// entries above.
		StackTraits<DG.Tweening.TweenCallback>.Push = new Action<IntPtr, DG.Tweening.TweenCallback>(factory.Push_DG_Tweening_TweenCallback);
		// TweenCallback<int> push slot, separate from the non-generic TweenCallback slot above.
		StackTraits<DG.Tweening.TweenCallback<int>>.Push = new Action<IntPtr, DG.Tweening.TweenCallback<int>>(factory.Push_DG_Tweening_TweenCallback_int);
		// CameraCallback push slot.
		StackTraits<UnityEngine.Camera.CameraCallback>.Push = new Action<IntPtr, UnityEngine.Camera.CameraCallback>(factory.Push_UnityEngine_Camera_CameraCallback);
		// FairyGUI push slots, 16 in all from EventCallback1 to SoundLoader, matching the 16
		// creators and checks.
		StackTraits<FairyGUI.EventCallback1>.Push = new Action<IntPtr, FairyGUI.EventCallback1>(factory.Push_FairyGUI_EventCallback1);
		StackTraits<FairyGUI.EventCallback0>.Push = new Action<IntPtr, FairyGUI.EventCallback0>(factory.Push_FairyGUI_EventCallback0);
		StackTraits<FairyGUI.ListItemRenderer>.Push = new Action<IntPtr, FairyGUI.ListItemRenderer>(factory.Push_FairyGUI_ListItemRenderer);
		StackTraits<FairyGUI.ListItemProvider>.Push = new Action<IntPtr, FairyGUI.ListItemProvider>(factory.Push_FairyGUI_ListItemProvider);
		StackTraits<FairyGUI.PlayCompleteCallback>.Push = new Action<IntPtr, FairyGUI.PlayCompleteCallback>(factory.Push_FairyGUI_PlayCompleteCallback);
		StackTraits<FairyGUI.TransitionHook>.Push = new Action<IntPtr, FairyGUI.TransitionHook>(factory.Push_FairyGUI_TransitionHook);
		// The UIPackage nested delegate types each get their own push slot.
		StackTraits<FairyGUI.UIPackage.LoadResource>.Push = new Action<IntPtr, FairyGUI.UIPackage.LoadResource>(factory.Push_FairyGUI_UIPackage_LoadResource);
		StackTraits<FairyGUI.UIPackage.CreateObjectCallback>.Push = new Action<IntPtr, FairyGUI.UIPackage.CreateObjectCallback>(factory.Push_FairyGUI_UIPackage_CreateObjectCallback);
		StackTraits<FairyGUI.UIPackage.loadCompleteCallback>.Push = new Action<IntPtr, FairyGUI.UIPackage.loadCompleteCallback>(factory.Push_FairyGUI_UIPackage_loadCompleteCallback);
		StackTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Push = new Action<IntPtr, FairyGUI.GObjectPool.InitCallbackDelegate>(factory.Push_FairyGUI_GObjectPool_InitCallbackDelegate);
		// TimerCallback, GTweenCallback and GTweenCallback1 each get their own push slot.
		StackTraits<FairyGUI.TimerCallback>.Push = new Action<IntPtr, FairyGUI.TimerCallback>(factory.Push_FairyGUI_TimerCallback);
		StackTraits<FairyGUI.GTweenCallback>.Push = new Action<IntPtr, FairyGUI.GTweenCallback>(factory.Push_FairyGUI_GTweenCallback);
		StackTraits<FairyGUI.GTweenCallback1>.Push = new Action<IntPtr, FairyGUI.GTweenCallback1>(factory.Push_FairyGUI_GTweenCallback1);
		// The UIObjectFactory creator types each get their own push slot.
		StackTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Push = new Action<IntPtr, FairyGUI.UIObjectFactory.GComponentCreator>(factory.Push_FairyGUI_UIObjectFactory_GComponentCreator);
		StackTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Push = new Action<IntPtr, FairyGUI.UIObjectFactory.GLoaderCreator>(factory.Push_FairyGUI_UIObjectFactory_GLoaderCreator);
		StackTraits<FairyGUI.UIConfig.SoundLoader>.Push = new Action<IntPtr, FairyGUI.UIConfig.SoundLoader>(factory.Push_FairyGUI_UIConfig_SoundLoader);
		// Spine.Unity push slots, four in all.
		StackTraits<Spine.Unity.UpdateBonesDelegate>.Push = new Action<IntPtr, Spine.Unity.UpdateBonesDelegate>(factory.Push_Spine_Unity_UpdateBonesDelegate);
		StackTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Push = new Action<IntPtr, Spine.Unity.SkeletonRenderer.InstructionDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_InstructionDelegate);
		StackTraits<Spine.Unity.MeshGeneratorDelegate>.Push = new Action<IntPtr, Spine.Unity.MeshGeneratorDelegate>(factory.Push_Spine_Unity_MeshGeneratorDelegate);
		StackTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Push = new Action<IntPtr, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
		// Func<string, bool> push slot, separate from the Predicate<string> slot further down.
		StackTraits<System.Func<string, bool>>.Push = new Action<IntPtr, System.Func<string, bool>>(factory.Push_System_Func_string_bool);
		// Spine.AnimationState push slots.
		StackTraits<Spine.AnimationState.TrackEntryDelegate>.Push = new Action<IntPtr, Spine.AnimationState.TrackEntryDelegate>(factory.Push_Spine_AnimationState_TrackEntryDelegate);
		StackTraits<Spine.AnimationState.TrackEntryEventDelegate>.Push = new Action<IntPtr, Spine.AnimationState.TrackEntryEventDelegate>(factory.Push_Spine_AnimationState_TrackEntryEventDelegate);
		// AudioClip callback push slots.
		StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = new Action<IntPtr, UnityEngine.AudioClip.PCMReaderCallback>(factory.Push_UnityEngine_AudioClip_PCMReaderCallback);
		StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = new Action<IntPtr, UnityEngine.AudioClip.PCMSetPositionCallback>(factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback);
		// Predicate<string>, Action<string> and Comparison<string> each get their own push slot,
		// because StackTraits<T> is separate for each closed type.
		StackTraits<Predicate<string>>.Push = new Action<IntPtr, Predicate<string>>(factory.Push_System_Predicate_string);
		StackTraits<Action<string>>.Push = new Action<IntPtr, Action<string>>(factory.Push_System_Action_string);
		StackTraits<Comparison<string>>.Push = new Action<IntPtr, Comparison<string>>(factory.Push_System_Comparison_string);
		// RectTransform nested delegate push slot.
		StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = new Action<IntPtr, UnityEngine.RectTransform.ReapplyDrivenProperties>(factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties);
		// Push slot for the non-generic UnityAction only.
		StackTraits<UnityEngine.Events.UnityAction>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction>(factory.Push_UnityEngine_Events_UnityAction);
		// Application callback push slots, three in all.
		StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = new Action<IntPtr, UnityEngine.Application.LowMemoryCallback>(factory.Push_UnityEngine_Application_LowMemoryCallback);
		StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = new Action<IntPtr, UnityEngine.Application.AdvertisingIdentifierCallback>(factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback);
		StackTraits<UnityEngine.Application.LogCallback>.Push = new Action<IntPtr, UnityEngine.Application.LogCallback>(factory.Push_UnityEngine_Application_LogCallback);
		// FontTextureRebuildCallback push slot, separate from the Action<UnityEngine.Font> slot
		// below.
		StackTraits<UnityEngine.Font.FontTextureRebuildCallback>.Push = new Action<IntPtr, UnityEngine.Font.FontTextureRebuildCallback>(factory.Push_UnityEngine_Font_FontTextureRebuildCallback);
		// Action<UnityEngine.Font> push slot. It matches the Font entries in the three blocks
		// above.
		StackTraits<Action<UnityEngine.Font>>.Push = new Action<IntPtr, Action<UnityEngine.Font>>(factory.Push_System_Action_UnityEngine_Font);
		// The four VideoPlayer handler types each take their own Push member.
		StackTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Push = new Action<IntPtr, UnityEngine.Video.VideoPlayer.EventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_EventHandler);
		StackTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Push = new Action<IntPtr, UnityEngine.Video.VideoPlayer.ErrorEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler);
		// Third of the four VideoPlayer push slots. After it only FrameReadyEventHandler remains,
		// and that assignment completes the 70 push slots.
		StackTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Push = new Action<IntPtr, UnityEngine.Video.VideoPlayer.TimeEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_TimeEventHandler);
		// This is the last of the four parallel lists. A new callback type needs one line in each
		// list, in any position, because each list is keyed by type and not by order.
		StackTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Push = new Action<IntPtr, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
	}
}
