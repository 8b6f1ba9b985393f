/*
 * Disposable connection abstraction that covers closing, two state checks, beginning a transaction
 * with an optional isolation level and a nullable command timeout, and creating commands.
 */
using System.Data;

namespace SolmeBex.CoolStorage
{
    public interface ICSDbConnection : System.IDisposable
    {
        void Close();

        bool IsOpenAndReady();

        bool IsClosed();

        ICSDbTransaction BeginTransaction(IsolationLevel isolationLevel, int? commandTimeout); 
        ICSDbTransaction BeginTransaction(int? commandTimeout);

        ICSDbCommand CreateCommand();
    }
}
