using System;

namespace LauncherManager.Assets.Bundle
{
    /// <summary>
    /// How a bundle is read; Default leaves the choice to the loader.
    /// </summary>
    [Serializable]
    public enum BundleLoadMethod
    {
        Default,
        FromCache,
        FromFile,
        FromMemory,
        FromStream,
    }
}
