/*
 * Callback that gets a source item and a target by ref, so it can replace the target.
 */
namespace SolmeBex.CoolStorage
{
    public delegate void CSToArrayIterator<TSource, TTarget>(TSource objFrom, ref TTarget objTo);
}
