/*
 * Callback contract that receives either an error code with its message, or a loaded BannerAd.
 */
namespace FenvaDex.Union
{
    public interface IBannerAdListener
    {
        void OnError(int code, string message);

        void OnBannerAdLoad(BannerAd ad);
    }
}
