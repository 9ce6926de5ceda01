/*
 * Callback contract for banner ad clicks and shows, each carrying an integer ad type.
 */
namespace FenvaDex.Union
{
    public interface IBannerAdInteractionListener
    {
        void OnAdClicked(int adType);

        void OnAdShow(int adType);
    }
}
