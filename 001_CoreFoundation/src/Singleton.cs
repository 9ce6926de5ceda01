/*
 * Generic base that keeps one static instance per type argument T, registered by the protected
 * constructor.
 */
using LLog = LauncherManager.LLog;

namespace CoreFoundation {
    public class Singleton<T> where T : class {

        private static T instance = default(T);

        public static T Instance {
            get {
                return instance;
            }
        }

        /// <summary>
        /// Returns the registered instance cast to TSubType, which is null if it is a different
        /// subtype; otherwise constructs one, and the constructor registers it.
        /// </summary>
        public static TSubType Create<TSubType>() where TSubType : Singleton<T>, new() {
            if ( Instance != null ) {
                return Instance as TSubType;
            }
            return new TSubType();
        }

        /// <summary>
        /// Clears the static slot whichever instance calls it, so the next Create builds a new one.
        /// </summary>
        public void Release() {
            instance = default(T);
        }

        /// <summary>
        /// A second construction logs an error but still replaces the instance.
        /// </summary>
        protected Singleton() {
            if ( instance != null ) {
                LLog.Log.Error( "Multiple instance of a singleton '" + this.GetType().Name + "'." );
            }
            instance = this as T;
        }
    }
}
