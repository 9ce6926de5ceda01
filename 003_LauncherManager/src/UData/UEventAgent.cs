/*
 * Lets a serialized event entry run a handler chosen by type name, and adds attributes that
 * describe handler classes and filter fields. UEventAgent stores a handler's full type name, its
 * NValue parameters and an NSetter, while a static table maps the full name of every
 * IUEventAgentHandler subtype to its Type. On Dispatch the stored name is looked up in that table,
 * an instance is created once and cached, and Execute receives the stored parameters. When no
 * handler resolves, the NSetter is invoked instead.
 */
using LauncherManager.Variables;
using System;
using System.Collections.Generic;
using UnityEngine;
using LauncherManager.Helpers;

namespace LauncherManager.UData {
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class UEAHandlerSettings : Attribute {
        public string Name {
            get;
            private set;
        }

        public string Category {
            get;
            private set;
        }

        public UEAHandlerSettings(string name) {
            Name = name;
            Category = string.Empty;
        }

        public UEAHandlerSettings(string name, string category) {
            Name = name;
            Category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class UEAHandlerParamTypes : Attribute {
        public int ParamCount {
            get;
            private set;
        }
        public Type[] ParamTypes {
            get;
            private set;
        }

        public UEAHandlerParamTypes(Type paramType) {
            // ParamCount stays -1 for this constructor and the next one; only the three-argument
            // constructor sets an explicit count.
            ParamCount = -1;
            ParamTypes = new Type[] { paramType };
        }

        public UEAHandlerParamTypes(params Type[] paramTypes) {
            ParamCount = -1;
            ParamTypes = paramTypes;
        }

        public UEAHandlerParamTypes(int paramCount, params Type[] paramTypes) {
            ParamCount = paramCount;
            ParamTypes = paramTypes;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true)]
    public sealed class UEAFilter : Attribute {
        public string Category {
            get;
            private set;
        }

        public UEAFilter(string category) {
            Category = category;
        }
    }

    [Serializable]
    public class UEventAgent {
        #region PROPERTY
        [SerializeField]
        [HideInInspector]
        private bool enable = false;
        [SerializeField]
        [HideInInspector]
        private string handlerName = string.Empty;
        [SerializeField]
        private NValue[] parameters = new NValue[0];
        [SerializeField]
        private NSetter nSetter = null;

        /// <summary>
        /// This field is not serialized, so after deserialization it starts null and GetHandler
        /// rebuilds it from handlerName.
        /// </summary>
        private IUEventAgentHandler handlerCache = null;

        public IUEventAgentHandler Handler {
            get {
                return GetHandler();
            }
            // Storing the full type name lets the same handler be recreated from handlerTypeDict
            // once the cache is lost.
            set {
                if(value != null) {
                    handlerName = value.GetType().FullName;
                }
                else {
                    handlerName = string.Empty;
                }

                handlerCache = value;
            }
        }

        public NValue[] Parameters {
            get {
                return parameters;
            }
            set {
                parameters = value;
            }
        }

        /// <summary>
        /// This is true whenever a name is stored, even if that name no longer maps to a known
        /// handler type.
        /// </summary>
        public bool HasHandler {
            get {
                return !string.IsNullOrEmpty(handlerName);
            }
        }

        private static Dictionary<string, Type> handlerTypeDict = null;
        #endregion


        static UEventAgent() {
            handlerTypeDict = new Dictionary<string, Type>();

            // Dictionary.Add throws ArgumentException if two handler types share a FullName, which
            // would make the type initializer fail.
            Type[] handlerTypes = ReflectHelper.GetAllSubTypes(typeof(IUEventAgentHandler));
            foreach(Type type in handlerTypes) {
                handlerTypeDict.Add(type.FullName, type);
            }
        }

        public UEventAgent() {
        }

        public UEventAgent(IUEventAgentHandler handler, params NValue[] parameters) {
            handlerCache = handler;
            this.parameters = parameters;
            if(handler != null) {
                handlerName = handler.GetType().FullName;
            }
        }

        public void Dispatch() {
            // A disabled agent does nothing, not even the NSetter fallback.
            if(!enable) {
                return;
            }

            IUEventAgentHandler handler = GetHandler();
            if(handler != null) {
                handler.Execute(parameters);
            }
            else {
                nSetter.Invoke();
            }
        }

        public void Optimize() {
            // Clearing the cache first forces a fresh instance, so the handler is created now
            // rather than on the first Dispatch.
            handlerCache = null;
            handlerCache = GetHandler();
        }

        private IUEventAgentHandler GetHandler() {
            if(handlerCache == null) {
                if(string.IsNullOrEmpty(handlerName)) {
                    return null;
                }

                Type type = null;
                if(!handlerTypeDict.TryGetValue(handlerName, out type) || type == null)
                {
                    return null;
                }

                // The created instance is reused by every later Dispatch until Optimize or the
                // Handler setter replaces it.
                handlerCache = ReflectHelper.Create(type) as IUEventAgentHandler;
            }

            return handlerCache;
        }
    }
}
