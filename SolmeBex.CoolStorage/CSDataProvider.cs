using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using SolmeBex.CoolStorage.EventHandlers;
using SolmeBex.CoolStorage.Versionierung;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Eine Datenbank: eine Verbindung, ihre Transaktion, die Schemas der Klassen und die Versionierung der Tabellen.
    /// </summary>
    public abstract class CSDataProvider
    {
        /// <summary>Die Tabelle der Datenschicht mit der Version je Tabelle.</summary>
        internal const string VersionTable = "TorvoRioCoolStorage_Versionen";

        private ICSDbConnection _connection;
        private ICSDbTransaction _transaction;
        private int _transactionDepth;
        private readonly Dictionary<Type, CSSchema> _schemas = new Dictionary<Type, CSSchema>();

        /// <summary>Meldet jede auf eine Tabelle angewendete Version.</summary>
        public event VersionEventHandler VersionEvent;

        #region Datenbankspezifisch
        /// <summary>Öffnet eine neue Verbindung.</summary>
        protected abstract ICSDbConnection CreateConnection();
        /// <summary>Fügt dem Befehl einen Parameter hinzu.</summary>
        protected abstract void AddParameter(ICSDbCommand command, string name, object value);
        /// <summary>Setzt einen Namen in Anführungszeichen.</summary>
        internal abstract string QuoteName(string name);
        /// <summary>Wandelt einen Wert für eine Spalte des angegebenen Typs (null: unbekannt).</summary>
        internal abstract object ToDbValue(object value, string columnType);
        /// <summary>Der zuletzt von der Datenbank vergebene Schlüssel.</summary>
        internal abstract object GetLastIdentity();
        /// <summary>Die Spalten einer Tabelle mit Typ und Primärschlüssel.</summary>
        internal abstract List<(string Name, string Type, bool PrimaryKey)> GetTableColumns(string tableName);
        /// <summary>Wendet einen Schritt einer Version an.</summary>
        protected abstract void ApplyVersionChange(ICSVersionType change);
        /// <summary>Nach dem Ende (Commit oder Rollback) der Transaktion.</summary>
        protected virtual void OnTransactionEnded()
        {
        }
        #endregion

        #region Verbindung und Transaktion
        /// <summary>Die offene Verbindung; sie wird bei Bedarf geöffnet.</summary>
        internal ICSDbConnection Connection
        {
            get
            {
                if (_connection != null && _connection.IsClosed())
                {
                    _connection.Dispose();
                    _connection = null;
                }
                return _connection ?? (_connection = CreateConnection());
            }
        }

        /// <summary>Gibt an ob eine Transaktion offen ist.</summary>
        protected bool InTransaction => _transaction != null;

        /// <summary>Beginnt eine Transaktion; innerhalb einer offenen Transaktion wird diese mitbenutzt.</summary>
        public void BeginTransaction()
        {
            if (_transactionDepth == 0)
                _transaction = Connection.BeginTransaction(null);
            _transactionDepth++;
        }

        /// <summary>Schreibt die Transaktion fest, sobald auch die äußerste Transaktion festgeschrieben wird.</summary>
        public void CommitTransaction()
        {
            if (_transaction == null)
                throw new CSException("Es ist keine Transaktion offen!");
            if (--_transactionDepth > 0) return;

            EndTransaction(true);
        }

        /// <summary>Verwirft die (ganze) offene Transaktion.</summary>
        public void RollbackTransaction()
        {
            if (_transaction != null)
                EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            ICSDbTransaction transaction = _transaction;
            _transaction = null;
            _transactionDepth = 0;
            try
            {
                if (commit) transaction.Commit(); else transaction.Rollback();
            }
            finally
            {
                transaction.Dispose();
                OnTransactionEnded();
            }
        }

        /// <summary>Verwirft eine offene Transaktion und schließt die Verbindung.</summary>
        public void CloseConnection()
        {
            RollbackTransaction();
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
        #endregion

        #region Befehle
        /// <summary>Führt SQL mit Parametern aus.</summary>
        /// <returns>Die Anzahl der betroffenen Zeilen.</returns>
        public int ExecuteNonQuery(string sql, CSParameterCollection parameters = null)
        {
            using (ICSDbCommand command = CreateCommand(sql, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>Gibt den ersten Wert der ersten Zeile zurück; null ohne Zeile.</summary>
        public object GetScalar(string sql, CSParameterCollection parameters = null)
        {
            return ReadRows(sql, parameters).FirstOrDefault()?[0];
        }

        /// <summary>Liest alle Zeilen.</summary>
        internal List<object[]> ReadRows(string sql, CSParameterCollection parameters = null)
        {
            var zeilen = new List<object[]>();
            using (ICSDbCommand command = CreateCommand(sql, parameters))
            using (ICSDbReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var zeile = new object[reader.FieldCount];
                    for (int i = 0; i < zeile.Length; i++)
                        zeile[i] = reader[i];
                    zeilen.Add(zeile);
                }
            }
            return zeilen;
        }

        private ICSDbCommand CreateCommand(string sql, CSParameterCollection parameters)
        {
            ICSDbCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            if (parameters != null)
                foreach (var parameter in parameters)
                    AddParameter(command, parameter.Key, ToDbValue(parameter.Value, null));
            return command;
        }

        /// <summary>Fügt die Zeilen der DataTable in die Tabelle mit dem Namen der DataTable ein.</summary>
        protected void BulkInsert(DataTable data)
        {
            var spalten = data.Columns.Cast<DataColumn>().ToList();
            string sql = "INSERT INTO " + QuoteName(data.TableName) + " (" + string.Join(", ", spalten.Select(c => QuoteName(c.ColumnName)))
                + ") VALUES (" + string.Join(", ", spalten.Select((c, i) => "@p" + i)) + ")";

            BeginTransaction();
            try
            {
                foreach (DataRow zeile in data.Rows)
                {
                    var parameter = new CSParameterCollection();
                    for (int i = 0; i < spalten.Count; i++)
                        parameter.Add("@p" + i, zeile[i]);
                    ExecuteNonQuery(sql, parameter);
                }
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }
        #endregion

        #region Schema und Versionierung
        /// <summary>Gibt das Schema der Klasse zurück; beim ersten Mal werden ihre Versionen angewendet.</summary>
        internal CSSchema GetSchema(Type type)
        {
            lock (_schemas)
            {
                if (!_schemas.TryGetValue(type, out CSSchema schema))
                {
                    schema = new CSSchema(this, type);
                    _schemas[type] = schema;
                }
                return schema;
            }
        }

        /// <summary>
        /// Wendet die Versionen aus CheckVersion(CSVersionNumber) der Klasse, die über der gespeicherten Version der Tabelle liegen,
        /// der Reihe nach in einer Transaktion an und speichert die neue Versionsnummer.
        /// </summary>
        internal void CheckVersion(Type type, string tableName)
        {
            MethodInfo checkVersion = type.GetMethod("CheckVersion", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy,
                null, new[] { typeof(CSVersionNumber) }, null);
            if (checkVersion == null)
                throw new CSException("Die Klasse " + type.Name + " hat keine Methode CheckVersion(CSVersionNumber)!");

            var versionen = new CSVersionNumber(tableName);
            checkVersion.Invoke(null, new object[] { versionen });

            var angewendet = new List<int>();
            BeginTransaction();
            try
            {
                ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + QuoteName(VersionTable) + " (Tabelle NVARCHAR(250) NOT NULL PRIMARY KEY, Version INTEGER NOT NULL)");
                object gespeichert = GetScalar("SELECT Version FROM " + QuoteName(VersionTable) + " WHERE Tabelle = @Tabelle", new CSParameterCollection("@Tabelle", tableName));
                int aktuell = gespeichert == null ? 0 : Convert.ToInt32(gespeichert);

                foreach (var version in versionen.Where(v => v.Key > aktuell).OrderBy(v => v.Key))
                {
                    foreach (ICSVersionType change in version.Value.Changes)
                        ApplyVersionChange(change);
                    angewendet.Add(version.Key);
                }

                if (angewendet.Count > 0)
                {
                    var parameter = new CSParameterCollection("@Tabelle", tableName, "@Version", angewendet.Last());
                    if (ExecuteNonQuery("UPDATE " + QuoteName(VersionTable) + " SET Version = @Version WHERE Tabelle = @Tabelle", parameter) == 0)
                        ExecuteNonQuery("INSERT INTO " + QuoteName(VersionTable) + " (Tabelle, Version) VALUES (@Tabelle, @Version)", parameter);
                }
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }

            foreach (int version in angewendet)
                VersionEvent?.Invoke(this, new VersionEventEventArgs(tableName, version));
        }
        #endregion
    }
}
