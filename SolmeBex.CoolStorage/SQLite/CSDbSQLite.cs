/*
 * Wraps the Microsoft.Data.Sqlite connection, transaction, command and reader behind the ICSDb
 * interfaces. The connection keeps its current transaction wrapper, and every command it creates
 * joins that transaction and takes its timeout. Commit, Rollback or an unfinished Dispose clears
 * that link, so commands created later run outside the transaction.
 */
using System.Data;
using Microsoft.Data.Sqlite;
using SolmeBex.CoolStorage.EventHandlers;

namespace SolmeBex.CoolStorage.SQLite
{
    #region Verbindung
    /// <summary>
    /// Eine SQLite-Verbindung; ihre Befehle laufen in ihrer offenen Transaktion.
    /// </summary>
    internal class CSDbConnectionSQLite : ICSDbConnection
    {
        internal CSDbConnectionSQLite(SqliteConnection connection)
        {
            Connection = connection;
        }

        internal SqliteConnection Connection { get; private set; }

        /// <summary>Die offene Transaktion; null ohne Transaktion.</summary>
        internal CSDbTransactionSQLite Transaction { get; set; }

        public void Close() => Connection.Close();

        public bool IsOpenAndReady() => Connection.State == ConnectionState.Open;

        public bool IsClosed() => Connection.State == ConnectionState.Closed;

        public ICSDbTransaction BeginTransaction(IsolationLevel isolationLevel, int? commandTimeout)
        {
            // The wrapper is stored before it is returned, so every command created from now on
            // joins this transaction.
            return Transaction = new CSDbTransactionSQLite(this, Connection.BeginTransaction(isolationLevel), commandTimeout);
        }

        public ICSDbTransaction BeginTransaction(int? commandTimeout)
        {
            return Transaction = new CSDbTransactionSQLite(this, Connection.BeginTransaction(), commandTimeout);
        }

        public ICSDbCommand CreateCommand()
        {
            SqliteCommand command = Connection.CreateCommand();
            // Without a transaction the command runs in autocommit. Only the transaction supplies
            // a timeout; otherwise the driver's default timeout stays.
            command.Transaction = Transaction?.Transaction;
            if (Transaction?.CommandTimeout != null)
                command.CommandTimeout = Transaction.CommandTimeout.Value;
            return new CSDbCommandSQLite(command);
        }

        public void Dispose() => Connection.Dispose();
    }
    #endregion

    #region Transaktion
    /// <summary>
    /// Eine SQLite-Transaktion; Dispose ohne Commit verwirft sie.
    /// </summary>
    internal class CSDbTransactionSQLite : ICSDbTransaction
    {
        private readonly CSDbConnectionSQLite _connection;
        private bool _beendet;

        internal CSDbTransactionSQLite(CSDbConnectionSQLite connection, SqliteTransaction transaction, int? commandTimeout)
        {
            _connection = connection;
            Transaction = transaction;
            CommandTimeout = commandTimeout;
        }

        internal SqliteTransaction Transaction { get; private set; }

        public int? CommandTimeout { get; private set; }

        public event TransactionRollbackEventHandler OnRollback;

        public void Commit()
        {
            Transaction.Commit();
            Beenden();
        }

        public void Rollback()
        {
            Transaction.Rollback();
            Beenden();
            // OnRollback is raised after the link is cleared, so handlers that create commands
            // already run outside the rolled-back transaction.
            OnRollback?.Invoke(this, new TransactionRollbackEventArgs());
        }

        private void Beenden()
        {
            _beendet = true;
            // The link is cleared only if this is still the current transaction, so ending an
            // older wrapper does not detach a newer one.
            if (_connection.Transaction == this)
                _connection.Transaction = null;
        }

        public void Dispose()
        {
            // A transaction neither committed nor rolled back is rolled back here, which also
            // raises OnRollback. The underlying transaction is disposed in both cases.
            if (!_beendet)
                Rollback();
            Transaction.Dispose();
        }
    }
    #endregion

    #region Befehl und Reader
    /// <summary>
    /// Ein SQLite-Befehl.
    /// </summary>
    internal class CSDbCommandSQLite : ICSDbCommand
    {
        internal CSDbCommandSQLite(SqliteCommand command)
        {
            Command = command;
        }

        internal SqliteCommand Command { get; private set; }

        public string CommandText { get => Command.CommandText; set => Command.CommandText = value; }

        public int CommandTimeout { get => Command.CommandTimeout; set => Command.CommandTimeout = value; }

        public ICSDbReader ExecuteReader(CommandBehavior commandBehavior) => new CSDbReaderSQLite(Command.ExecuteReader(commandBehavior));

        public ICSDbReader ExecuteReader() => new CSDbReaderSQLite(Command.ExecuteReader());

        public int ExecuteNonQuery() => Command.ExecuteNonQuery();

        public void Dispose() => Command.Dispose();
    }

    /// <summary>
    /// Ein SQLite-Reader; NULL wird als DBNull gelesen.
    /// </summary>
    internal class CSDbReaderSQLite : ICSDbReader
    {
        private readonly SqliteDataReader _reader;

        internal CSDbReaderSQLite(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public int FieldCount => _reader.FieldCount;

        public bool IsClosed => _reader.IsClosed;

        public string GetName(int i) => _reader.GetName(i);

        public bool Read() => _reader.Read();

        /// <summary>
        /// NULL arrives as DBNull.Value, which CSSchemaField.FromDb turns into the NullValue
        /// setting or null.
        /// </summary>
        public object this[int i] => _reader.GetValue(i);

        public void Dispose() => _reader.Dispose();
    }
    #endregion
}
