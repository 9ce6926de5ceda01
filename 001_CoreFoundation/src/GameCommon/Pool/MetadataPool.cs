/*
 * Declares two callback signatures, each taking one untyped object.
 */
namespace GameCommon.Pool
{
    public delegate void FlushHandler(object obj);

    public delegate void ForEachHandler(object obj);
}
