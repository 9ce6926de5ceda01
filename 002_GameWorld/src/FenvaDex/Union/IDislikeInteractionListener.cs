namespace FenvaDex.Union
{
    /// <summary>
    /// Gets the chosen dislike reason as an index and text, or a cancel.
    /// </summary>
    public interface IDislikeInteractionListener
    {
        void OnSelected(int var1, string var2);

        void OnCancel();
    }
}
