/*
 * Disposable transaction abstraction exposing its nullable command timeout, commit, rollback and a
 * rollback event.
 */
using SolmeBex.CoolStorage.EventHandlers;

namespace SolmeBex.CoolStorage
{
    public interface ICSDbTransaction : System.IDisposable
    {
        int? CommandTimeout { get; }

        void Commit();

        void Rollback();

        event TransactionRollbackEventHandler OnRollback;
    }
}
