/*
 * Callback that receives a proxy of type T to work with.
 */
namespace SolmeBex.Tools.Helper.DataTypes.WCFServices;

public delegate void UseServiceDelegate<T>(T proxy);
