/*
 * Callback contract that receives either an error code with its message, or a list of loaded
 * DrawFeedAd objects.
 */
using System.Collections.Generic;

namespace FenvaDex.Union
{
    public interface IDrawFeedAdListener
    {
        void OnError(int code, string message);

        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
}
