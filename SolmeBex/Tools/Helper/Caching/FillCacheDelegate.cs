/*
 * Parameterless delegate that produces a value of type T.
 */
namespace SolmeBex.Tools.Helper.Caching;

public delegate T FillCacheDelegate<T>();
