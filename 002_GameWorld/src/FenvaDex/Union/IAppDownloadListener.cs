/*
 * Callback contract for the stages of an app download: idle, active, paused, failed, finished and
 * installed. The in-progress stages report total and current bytes, the finished stage reports
 * only the total, and every stage except idle names the file and the app.
 */
namespace FenvaDex.Union
{
    public interface IAppDownloadListener
    {
        void OnIdle();

        void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName);

        void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName);

        void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName);

        void OnDownloadFinished(long totalBytes, string fileName, string appName);

        void OnInstalled(string fileName, string appName);
    }
}
