/*
 * Handler signature used by ICSDbTransaction's OnRollback event.
 */
namespace SolmeBex.CoolStorage.EventHandlers
{
    public delegate void TransactionRollbackEventHandler(object sender, TransactionRollbackEventArgs e);
}
