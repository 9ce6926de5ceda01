/*
 * Declares two orientation values for ads: Vertical and Horizontal.
 */
namespace FenvaDex.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal
    }
}
