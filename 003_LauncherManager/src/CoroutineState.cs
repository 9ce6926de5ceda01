/*
 * Result codes a coroutine can yield, such as Failed from BundleVersion.Load.
 */
namespace LauncherManager
{
    public enum CoroutineState
    {
        Break,
        Continue,
        Failed,
        Skipped,
        Exception,
    }
}
