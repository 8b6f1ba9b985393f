/*
 * Holds the SqlBulkCopyOptions used for SQL Server bulk inserts; they default to TableLock until a
 * caller assigns other flags.
 */
using System.Data.SqlClient;

namespace SolmeBex.CoolStorage
{
    public class CSBulkInsertSettingsSqlServer : CSBulkInsertSettings
    {
        public SqlBulkCopyOptions BulkCopyOptions
        {
            get { return _BulkCopyOptions; }
            set { _BulkCopyOptions = value; }
        }
        private SqlBulkCopyOptions _BulkCopyOptions = SqlBulkCopyOptions.TableLock;
    }
}
