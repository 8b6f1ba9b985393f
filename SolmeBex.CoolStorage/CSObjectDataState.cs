/*
 * Six internal object data states, with New as the zero default.
 */
namespace SolmeBex.CoolStorage
{
    internal enum CSObjectDataState
    {
        New, KeysLoaded, Loaded, Modified, Deleted, MarkedForDelete
    }
}
