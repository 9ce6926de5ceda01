/*
 * Lets a type receive a UFullDataSet through its OnMaped callback.
 */
namespace LauncherManager
{
    public interface IMappable
    {
        void OnMaped(UData.UFullDataSet fullDataSet);
    }
}
