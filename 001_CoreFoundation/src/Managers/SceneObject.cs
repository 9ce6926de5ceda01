/*
 * Base types for objects registered with SceneManager; LiveObject adds per-frame updates gated by
 * IsAlive.
 */
using UnityEngine;

namespace CoreFoundation.Managers
{
    public abstract class SceneObject
    {
        public abstract Transform Graph { get; }
    }

    public abstract class LiveObject : SceneObject
    {
        public abstract bool IsAlive { get; }

        public abstract void OnUpdating();
    }
}
