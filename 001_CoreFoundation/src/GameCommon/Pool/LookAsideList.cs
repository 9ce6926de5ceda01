using System.Collections.Generic;

namespace GameCommon.Pool {
    /// <summary>
    /// A free list of objects, reused last in, first out. When empty, Pop makes a new object only
    /// if autoGenerate is set.
    /// </summary>
    public class LookAsideList {

        private bool autoGenerate = true;

        private Stack<object> items = new Stack<object>();

        public LookAsideList( bool autoGenerate ) {
            this.autoGenerate = autoGenerate;
        }

        public int Count {
            get {
                return items.Count;
            }
        }

        public T Pop<T>() where T : new() {
            if ( items.Count > 0 ) {
                return (T)items.Pop();
            }
            return autoGenerate ? new T() : default( T );
        }

        public void Push( object item ) {
            items.Push( item );
        }

        /// <summary>
        /// Hands every item to the handler, then empties the list.
        /// </summary>
        public void Flush( FlushHandler handler ) {
            if ( handler != null ) {
                foreach ( var item in items ) {
                    handler( item );
                }
            }
            items.Clear();
        }

        public void ForEach( ForEachHandler handler ) {
            foreach ( var item in items ) {
                handler( item );
            }
        }
    }
}
