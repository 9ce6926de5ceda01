/*
 * Lets a field refer to a Unity object either directly or through a finder that looks it up at
 * runtime from stored parameters. UObjectAgent keeps the direct object, the finder's full type
 * name and the parameters, and rebuilds the finder instance from that name on demand. It uses a
 * registry of IUObjectAgentFinder subtypes built by its static constructor. Finders derived from
 * UOAGenericFinder cache their result until Refresh, and the attribute classes carry names,
 * categories and expected parameter types.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using LauncherManager.Helpers;
using LauncherManager.Variables;

namespace LauncherManager.UData
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true)]
    public sealed class UOAType : Attribute
    {
        public string Category { get; private set; }
        public Type Type { get; private set; }

        public UOAType(Type type)
        {
            Type = type;
            Category = string.Empty;
        }

        public UOAType(Type type, string category)
        {
            Type = type;
            Category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class UOAFinderSettings : Attribute
    {
        public string Name { get; private set; }
        public string Category { get; private set; }

        public UOAFinderSettings(string name)
        {
            Name = name;
            Category = string.Empty;
        }

        public UOAFinderSettings(string name, string category)
        {
            Name = name;
            Category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class UOAFinderParamTypes : Attribute
    {
        public int ParamCount { get; private set; }
        public Type[] ParamTypes { get; private set; }

        public UOAFinderParamTypes(params Type[] paramTypes) 
        {
            // -1 marks that no parameter count was given, only the types.
            ParamCount = -1;
            ParamTypes = paramTypes;
        }

        public UOAFinderParamTypes(int paramCount, params Type[] paramTypes)
        {
            ParamCount = paramCount;
            ParamTypes = paramTypes;
        }
    }

    [UOAFinderSettings("Named Variable")]
    [UOAFinderParamTypes(1, typeof (Transform))]
    public class UOANVariableFinder : IUObjectAgentFinder
    {
        public UnityEngine.Object Find(NValue[] parameters)
        {
            // Returns the first parameter's object on every call without caching, so Refresh has
            // nothing to clear.
            if (parameters.Length < 1)
            {
                return null;
            }

            var param = parameters[0];
            if (param == null)
                return null;

            return param.ObjectValue;
        }

        public void Refresh()
        {

        }
    }

    public abstract class UOAGenericFinder : IUObjectAgentFinder
    {
        private UnityEngine.Object resultCache = null;

        protected abstract UnityEngine.Object Get(NValue[] parameters);

        public void Refresh()
        {
            resultCache = null;
        }

        public virtual UnityEngine.Object Find(NValue[] parameters)
        {
            // Unity's equality treats a destroyed object as null, so a destroyed cached result is
            // looked up again; a null result is never kept, so Get reruns on each Find until it
            // succeeds.
            if (resultCache != null) return resultCache;

            resultCache = Get(parameters);
            return resultCache;
        }
    }

    [UOAFinderSettings("Child Finder")]
    [UOAFinderParamTypes(2, typeof(Transform), typeof(string))]
    public class UOAChildFinder : UOAGenericFinder
    {
        protected override UnityEngine.Object Get(NValue[] parameters)
        {
            if (parameters.Length != 2)
            {
                LLog.Log.Error("UOAChildFinder request 2 parameter.");
                return null;
            }

            var param1 = parameters[0];
            var param2 = parameters[1];

            // If the first parameter holds no Transform, the name is searched scene-wide with
            // GameObject.Find, which returns a GameObject; otherwise it is searched under that
            // Transform, which returns a Transform. For example, a null first parameter and
            // "Canvas/Button" finds that path from the scene root.
            Transform trans = param1.ObjectValue as Transform;
            if (trans == null)
            {
                return GameObject.Find(param2.StringValue);
            }

            return trans.Find(param2.StringValue);
        }
    }

    [Serializable]
    public class UObjectAgent
    {
        private static Dictionary<string, Type> finderTypeDict = null;
        static UObjectAgent()
        {
            finderTypeDict = new Dictionary<string, Type>();
            // Keys are full type names, the same form stored in finderName, so GetFinder can
            // resolve a saved name without a reflection search.
            var finders = ReflectHelper.GetAllSubTypes(typeof(IUObjectAgentFinder));
            for (int i = 0; i < finders.Length; i++)
            {
                var type = finders[i];
                finderTypeDict.Add(type.FullName, type);
            }
        }

        [SerializeField] private UnityEngine.Object uObject = null;
        /// <summary>
        /// Full type name of the finder; empty means the agent returns uObject directly.
        /// </summary>
        [SerializeField, HideInInspector] private string finderName = string.Empty;
        [SerializeField] private NValue[] parameters = new NValue[0];

        /// <summary>
        /// 获取或设置UObject，如果有finder，则优先返回finder查询到的结果
        /// </summary>
        public UnityEngine.Object Object
        {
            get
            {
                var currentFinder = GetFinder();
                // A finder takes precedence: while one is set, the setter below changes uObject,
                // but reads still come from the finder.
                if (currentFinder == null) return uObject;

                return currentFinder.Find(parameters);
            }
            set { uObject = value; }
        }

        public IUObjectAgentFinder Finder
        {
            get { return GetFinder(); }
            set
            {
                if (value != null)
                {
                    finderName = value.GetType().FullName;
                }
                else finderName = string.Empty;

                finderCache = value;
            }
        }

        public NValue[] Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        public bool HasFinder
        {
            get { return !string.IsNullOrEmpty(finderName); }
        }

        public UObjectAgent()
        {

        }

        public UObjectAgent(UnityEngine.Object uObject)
        {
            this.uObject = uObject;
            this.finderCache = null;
            this.finderName = string.Empty;
            this.parameters = null;
        }

        public UObjectAgent(IUObjectAgentFinder finder, params NValue[] parameters)
        {
            this.uObject = null;
            this.finderCache = finder;
            this.parameters = parameters;
            if (finder != null)
                finderName = finder.GetType().FullName;
        }

        /// <summary>
        /// Only clears the finder's own cache if a finder instance has already been created;
        /// otherwise nothing happens.
        /// </summary>
        public void Refresh()
        {
            if (finderCache != null)
            {
                finderCache.Refresh();
            }
        }

        private UnityEngine.Object Find()
        {
            var currentFinder = GetFinder();
            if (currentFinder == null) return uObject;

            return currentFinder.Find(parameters);
        }

        /// <summary>
        /// Unity serializes neither field, so after loading, the finder is rebuilt from finderName
        /// on first use.
        /// </summary>
        private IUObjectAgentFinder finderCache = null;
        private string lastFinderName = null;

        private IUObjectAgentFinder GetFinder()
        {
            // In the editor, finderName can change through the inspector, so a cache built for
            // another name is dropped and rebuilt.
            if (finderCache != null && Application.isEditor)
            {
                if(lastFinderName != finderName)
                {
                    finderCache = null;
                }
            }

            if (finderCache == null)
            {
                if (string.IsNullOrEmpty(finderName)) return null;

                Type type = null;
                if(!finderTypeDict.TryGetValue(finderName, out type))
                {
                    // A name missing from the registry is resolved once through
                    // ReflectHelper.GetType, and the outcome, even null, is stored so the lookup
                    // is not repeated.
                    type = ReflectHelper.GetType(finderName);
                    finderTypeDict.Add(finderName, type);
                }

                if (type == null) return null;
                // If the created object is not an IUObjectAgentFinder, finderCache stays null and
                // creation is tried again on the next call.
                finderCache = ReflectHelper.Create(type) as IUObjectAgentFinder;
                lastFinderName = finderName;
            }

            return finderCache;
        }
    }
}
