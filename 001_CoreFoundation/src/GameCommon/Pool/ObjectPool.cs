/*
 * Keeps a LookAsideList of free objects for each exact runtime type and hands objects out and
 * takes them back through those lists. Get looks up the list for T and may create it, and Free
 * files an object under its own GetType. The Flush methods pass the stored objects to a handler
 * and then forget the lists.
 */
using System;
using System.Collections.Generic;

namespace GameCommon.Pool {
    public class ObjectPool {

        private bool autoGenerate = true;

        private Dictionary<Type, LookAsideList> pool = new Dictionary<Type, LookAsideList>();

        public ObjectPool() { }

        public ObjectPool( bool autoGenerate ) {
            this.autoGenerate = autoGenerate;
        }

        public int Count {
            get {
                int count = 0;
                foreach ( var kv in pool ) {
                    count += kv.Value.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// With no list for T and autoGenerate off, returns default(T) without creating a list;
        /// otherwise a list is created on first use and popped.
        /// </summary>
        public T Get<T>() where T : new() {
            LookAsideList list = null;
            Type type = typeof( T );
            if ( pool.TryGetValue( type, out list ) ) {
                return list.Pop<T>();
            } else if ( !autoGenerate ) {
                return default( T );
            } else {
                list = new LookAsideList( autoGenerate );
                pool.Add( type, list );
                return list.Pop<T>();
            }
        }

        /// <summary>
        /// Keyed by the runtime type, so a subclass instance goes to the subclass list and is not
        /// returned by Get of its base type. A list is created here even when autoGenerate is off.
        /// t must not be null, since GetType is called on it.
        /// </summary>
        public void Free( object t ) {
            LookAsideList list = null;
            Type type = t.GetType();
            if ( pool.TryGetValue( type, out list ) ) {
                list.Push( t );
            } else {
                list = new LookAsideList( autoGenerate );
                pool.Add( type, list );
                list.Push( t );
            }
        }

        public void Flush( FlushHandler handler ) {
            var itor = pool.GetEnumerator();
            while ( itor.MoveNext() ) {
                itor.Current.Value.Flush( handler );
            }
            // The dictionary is emptied after flushing, so later Get and Free calls start with new
            // lists.
            pool.Clear();
        }

        public void ForEach( ForEachHandler handler ) {
            var itor = pool.GetEnumerator();
            while ( itor.MoveNext() ) {
                itor.Current.Value.ForEach( handler );
            }
        }

        public void Flush<T>( FlushHandler handler ) {
            LookAsideList list = null;
            Type type = typeof( T );
            if ( pool.TryGetValue( type, out list ) ) {
                list.Flush( handler );
                pool.Remove( type );
            }
        }

        public void ForEach<T>( ForEachHandler handler ) {
            LookAsideList list = null;
            Type type = typeof( T );
            if ( pool.TryGetValue( type, out list ) ) {
                list.ForEach( handler );
            }
        }
    }
}
