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
        // The loader's names for the same methods, by the engine call each one makes.
        LoadFromCacheOrDownload = Default,
        LoadFromCacheOrDownloadAndSaveData = FromCache,
        LoadFromFileAsync = FromFile,
        LoadFromMemoryDirectory = FromMemory,
        LoadFromMemoryDirectoryEncrypt = FromStream,
    }
}
