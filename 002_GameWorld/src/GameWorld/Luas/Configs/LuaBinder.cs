/*
 * Registers C# wrapper types with the shared tolua state. Bind opens the root module and scans its
 * own assembly for types in the GameWorld.ToLua.Customs namespace. It hands each one to
 * RegisterClass, which opens a Lua class or static library, exposes its matching public static
 * methods as Lua functions and closes it again. After the module is closed, Bind calls
 * LuaAutoBinder.Bind on the same state. GetLuaExportTypeList returns a fixed array of UI,
 * animation, timeline, physics and game-controller types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LauncherManager;
using DG.Tweening;
using LuaInterface;

namespace GameWorld.Luas.Configs {
    [Flag("Luas")]
    public static class LuaBinder {
        /// <summary>
        /// Reads Lua.lua directly, so the state must already exist. Every BeginClass or
        /// BeginStaticLibs call made by RegisterClass runs between BeginModule(null) and EndModule
        /// here, so the wrappers are nested in that module.
        /// </summary>
        public static string Bind()
        {

            StringBuilder sb = new StringBuilder();
            LuaState state = Lua.lua;
            state.BeginModule(null);
            // Scans every type in the assembly that declares LuaBinder, so a wrapper is picked up
            // simply by being placed in the matching namespace. Registration follows the order
            // GetTypes returns, which is not sorted.
            Type[] types = typeof(LuaBinder).Assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                Type t = types[i];
                if (t.Namespace != "GameWorld.ToLua.Customs")
                    continue;

                // A C# static class compiles to a type that is both abstract and sealed, so only
                // such types become static libraries. Every other type is registered as a class
                // together with its base type.
                RegisterClass(t, t.IsAbstract && t.IsSealed);
            }
            Animator animator = new Animator();
            // EndModule balances the BeginModule above; LuaAutoBinder.Bind then runs on the same
            // state after the module is closed.
            state.EndModule();
            //绑定导出表中的类型
            LuaAutoBinder.Bind(Lua.lua);
            return sb.ToString();
        }
        /// <summary>
        /// 导出表类型
        /// </summary>
        /// <returns></returns>
        static Type[] GetLuaExportTypeList() {
            // The entries are plain typeof values, including closed generics such as List<string>
            // and Dictionary<string, string>; the list does not filter duplicates.
            List<Type> typeList = new List<Type>()
            {
                //FairyGUI类
                typeof(FairyGUI.EventContext),
                typeof(FairyGUI.EventDispatcher),
                typeof(FairyGUI.EventListener),
                typeof(FairyGUI.InputEvent),
                typeof(FairyGUI.DisplayObject),
                typeof(FairyGUI.Container),
                typeof(FairyGUI.Stage),
                typeof(FairyGUI.Controller),
                typeof(FairyGUI.GObject),
                typeof(FairyGUI.GGraph),
                typeof(FairyGUI.GGroup),
                typeof(FairyGUI.GImage),
                typeof(FairyGUI.GLoader),
                typeof(FairyGUI.GMovieClip),
                typeof(FairyGUI.TextFormat),
                typeof(FairyGUI.TextField),
                typeof(FairyGUI.GTextField),
                typeof(FairyGUI.GRichTextField),
                typeof(FairyGUI.GTextInput),
                typeof(FairyGUI.GComponent),
                typeof(FairyGUI.GList),
                typeof(FairyGUI.GRoot),
                typeof(FairyGUI.GLabel),
                typeof(FairyGUI.GButton),
                typeof(FairyGUI.GComboBox),
                typeof(FairyGUI.GProgressBar),
                typeof(FairyGUI.GSlider),
                typeof(FairyGUI.PopupMenu),
                typeof(FairyGUI.ScrollPane),
                typeof(FairyGUI.Transition),
                typeof(FairyGUI.UIPackage),
                typeof(FairyGUI.Window),
                typeof(FairyGUI.GObjectPool),
                typeof(FairyGUI.Relations),
                typeof(FairyGUI.RelationType),
                typeof(FairyGUI.Timers),
                typeof(FairyGUI.GTween),
                typeof(FairyGUI.GTweener),
                typeof(FairyGUI.EaseType),
                typeof(FairyGUI.TweenValue),
                typeof(FairyGUI.UIObjectFactory),
                typeof(FairyGUI.PackageItem),
                typeof(FairyGUI.UIConfig),
                typeof(FairyGUI.Utils.ByteBuffer),
                typeof(FairyGUI.UIContentScaler),
                typeof(FairyGUI.UIContentScaler.ScaleMode),
                typeof(FairyGUI.UIContentScaler.ScreenMatchMode),
                typeof(FairyGUI.StageCamera),
                typeof(FairyGUI.GoWrapper),
                typeof(Spine.Unity.SkeletonAnimation),
                typeof(Spine.AnimationState),
                typeof(UnityEngine.MeshRenderer),
                typeof(UnityEngine.Material),
                typeof(UnityEngine.Playables.PlayableDirector),
                typeof(UnityEngine.Playables.PlayableAsset),
                typeof(UnityEngine.Playables.PlayableBinding),
                typeof(UnityEngine.Playables.DirectorWrapMode),
                typeof(UnityEngine.Timeline.AnimationTrack),
                typeof(UnityEngine.Animator),
                typeof(Tool.TimeLineManager),
                typeof(UnityEngine.Timeline.TimelineAsset),
                typeof(UnityEngine.Playables.DirectorUpdateMode),
                typeof(UnityEngine.Playables.DataStreamType),
                typeof(UnityEngine.Playables.PlayState),
                typeof(UnityEngine.AnimationClip),
                typeof(UnityEngine.Timeline.TimelineClip),
                typeof(CoreFoundation.ScriptTrack),
                typeof(CoreFoundation.ScriptClip),
                typeof(CoreFoundation.TransformTweenTrack),
                typeof(CoreFoundation.TransformTweenClip),
                typeof(CoreFoundation.PositionTweenTrack),
                typeof(CoreFoundation.PositionTweenClip),
                typeof(UnityEngine.Timeline.ActivationTrack),
                typeof(UnityEngine.Timeline.AudioTrack),
                typeof(UnityEngine.AudioClip),
                typeof(UI.UIManager),
                typeof(UnityEngine.GameObject),
                typeof(UnityEngine.Time),
                typeof(UnityEngine.Quaternion),
                typeof(System.Collections.ArrayList),
                typeof(System.Collections.Generic.List<string>),
                typeof(LauncherManager.Helpers.ReflectHelper),
                typeof(CoreFoundation.Managers.SceneRoot),
                typeof(UnityEngine.Camera),
                typeof(UnityEngine.Rendering.SortingGroup),
                typeof(GameWorld.Misc.SafeDoTween),
                typeof(GameWorld.GameController.BuildObjcontroller),
                typeof(GameWorld.GameController.Monkeycontroller),
                typeof(GameWorld.GameController.Ropecontroller),
                typeof(GameWorld.GameController.Scenecontroller),
                typeof(GameWorld.GameController.Mapcontroller),
                typeof(GameWorld.GameController.Audiocontroller),
                typeof(GameWorld.GameController.NiceVibrationscontroller),
                typeof(GameWorld.GameController.Bosscontroller),
                typeof(UnityEngine.Rigidbody2D),
                typeof(UnityEngine.SpriteRenderer),
                typeof(UnityEngine.DistanceJoint2D),
                typeof(UnityEngine.Sprite),
                typeof(UnityEngine.Animation),
                typeof(UnityEngine.RectTransform),
                typeof(UnityEngine.CircleCollider2D),
                typeof(UnityEngine.RigidbodyType2D),
                typeof(UnityEngine.BoxCollider2D),
                typeof(FairyGUI.TweenPropType),
                typeof(UnityEngine.LineRenderer),
                typeof(UnityEngine.UI.Text),
                typeof(UnityEngine.Screen),
                typeof(UnityEngine.Application),
                typeof(UnityEngine.Handheld),
                typeof(UnityEngine.ParticleSystem),
                typeof(UnityEngine.MaterialPropertyBlock),
                typeof(DG.Tweening.Ease),
                typeof(UnityEngine.Font),
                typeof(UnityEngine.Video.VideoPlayer),
                typeof(System.Collections.Generic.Dictionary<string, string>),
                typeof(GameWorld.GameController.GameUserData),
                typeof(GameWorld.GameController.Languagecontroller),
                typeof(GameWorld.GameController.OpenADcontroller),
                typeof(GameWorld.GameController.IOScontroller),
                typeof(GameWorld.GameController.Umengcontroller),
            };
            // A new array is built on each call, so a caller can change it without affecting later
            // calls.
            return typeList.ToArray();
        }
        /// <summary>
        /// Opens a Lua class or static library for the type, registers its callable methods inside
        /// it, then closes the same kind of scope it opened.
        /// </summary>
        internal static void RegisterClass(Type type, bool staticLibrary)
        {
            // The Lua name drops a trailing "Wrap": a type named GObjectWrap is registered as
            // GObject, while a name without that suffix is used unchanged.
            string className = type.Name;
            if (className.EndsWith("Wrap"))
                className = className.Substring(0, className.Length - 4);


            if (staticLibrary)
                Lua.lua.BeginStaticLibs(className);
            else
                Lua.lua.BeginClass(type, type.BaseType, className);
            // Without FlattenHierarchy these flags return only public static methods declared on
            // this type, not inherited ones.
            var methods = type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            var intPtrType = typeof(IntPtr);
            var intType = typeof(Int32);
            foreach (var method in methods)
            {
                var pArr = method.GetParameters();
                // These three checks keep only methods shaped int(IntPtr), the LuaCSFunction
                // signature. Anything else, such as a helper with more parameters, is skipped
                // rather than reaching CreateDelegate, which would throw on a mismatched
                // signature.
                if (method.ReturnType != intType)
                    continue;
                if (pArr.Length != 1)
                    continue;
                if (pArr[0].ParameterType != intPtrType)
                    continue;

                var lucsFunc = Delegate.CreateDelegate(typeof(LuaCSFunction), method) as LuaCSFunction;
                // The C# method name becomes the Lua field name, so a wrapper method called New is
                // reached from Lua as ClassName.New.
                Lua.lua.RegFunction(method.Name, lucsFunc);
            }

            // The closing call must match the opening one chosen by the same staticLibrary flag
            // above.
            if (staticLibrary)
                Lua.lua.EndStaticLibs();
            else
                Lua.lua.EndClass();
        }

    }
}
