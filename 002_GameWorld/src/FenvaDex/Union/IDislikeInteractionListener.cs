/*
 * Callback contract for a dislike choice: a selected index with its reason, or a cancel.
 */
namespace FenvaDex.Union
{
    public interface IDislikeInteractionListener
    {
        void OnSelected(int index, string reason);

        void OnCancel();
    }
}
