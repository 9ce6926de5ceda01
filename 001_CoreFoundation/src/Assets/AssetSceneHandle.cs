/*
 * A YieldHandle that carries a scene name, fixed when the handle is created inside this assembly.
 */
using LauncherManager;

namespace CoreFoundation.Assets
{
    public class AssetSceneHandle : YieldHandle
    {
        public virtual string Name => name;

        private string name = string.Empty;

        internal AssetSceneHandle(string name)
        {
            this.name = name;
        }
    }
}
