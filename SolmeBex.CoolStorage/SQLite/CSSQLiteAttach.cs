/*
 * Holds one SQLite provider from the configuration and begins a transaction on construction, so
 * that other database files are attached by name inside it. Attach and Detach keep a name list in
 * step with the provider. Commit detaches every listed name, clears the list and commits. Dispose
 * detaches whatever is still listed and closes the connection without calling any commit.
 */
using System.Collections.Generic;

namespace SolmeBex.CoolStorage.SQLite
{
    public class CSSQLiteAttach : System.IDisposable
    {
        private readonly CSDataProviderSQLite _database;

        public CSSQLiteAttach()
            : this(CSConfig.DefaultContext)
        {
        }

        /// <summary>
        /// Names passed to Attach and not yet removed, in call order; duplicates are kept.
        /// </summary>
        private List<string> _dbNames = new List<string>();

        public CSSQLiteAttach(string dbContext)
        {
            _database = CSConfig.GetDB(dbContext) as CSDataProviderSQLite;

            // Null covers both a missing provider and one of another type, so construction fails
            // before any transaction begins.
            if (_database == null)
                throw new CSException("Der Datenbankcontext " + dbContext + " ist kein gültiger SQLite DB Kontext!");

            _database.BeginTransaction();
        }

        public void Attach(string fileName, string dbName)
        {
            _dbNames.Add(dbName);
            _database.Attach(fileName, dbName);
        }

        public void Detach(string dbName)
        {
            // List.Remove drops only the first matching name and ignores an unknown one.
            _dbNames.Remove(dbName);
            _database.Detach(dbName);
        }

        public bool ExistsTable(string tableName, string dbName)
        {
            return _database.ExistsTable(tableName, dbName);
        }

        public bool ExistsColumn(string tableName, string columnName, string dbName)
        {
            return _database.ExistsColumn(tableName, columnName, dbName);
        }

        #region IDisposable Members

        public void Dispose()
        {
            foreach (var dbName in _dbNames)
                _database.Detach(dbName);

            _database.CloseConnection();
        }

        #endregion

        public void Commit()
        {
            foreach (var dbName in _dbNames)
                _database.Detach(dbName);
            // Clearing the list stops a later Dispose from detaching the same names a second time.
            _dbNames.Clear();
            _database.CommitTransaction();
        }
    }
}
