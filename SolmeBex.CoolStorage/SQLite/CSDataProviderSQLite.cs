using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SolmeBex.CoolStorage.Versionierung;

namespace SolmeBex.CoolStorage.SQLite
{
    /// <summary>
    /// Eine SQLite-Datenbank über Microsoft.Data.Sqlite.
    /// </summary>
    public class CSDataProviderSQLite : CSDataProvider
    {
        /// <summary>Ein SQLite-Ausdruck für eine neue Guid (Version 4) als Text.</summary>
        private const string NeueGuidAusdruck = "(lower(hex(randomblob(4))) || '-' || lower(hex(randomblob(2))) || '-4' || substr(lower(hex(randomblob(2))), 2) || '-' || "
            + "substr('89ab', 1 + (abs(random()) % 4), 1) || substr(lower(hex(randomblob(2))), 2) || '-' || lower(hex(randomblob(6))))";

        /// <summary>
        /// The rewritten connection string for every new connection: only the keys
        /// SqliteConnectionStringBuilder accepted, plus Pooling=false.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// The Data Source of the rewritten string, used only for the corruption event and its
        /// exception message.
        /// </summary>
        private readonly string _datenbankPfadDatei;
        /// <summary>Die Einstellungen der Verbindungszeichenfolge, die SQLite als PRAGMA bekommt.</summary>
        private readonly List<KeyValuePair<string, string>> _pragmas = new List<KeyValuePair<string, string>>();
        /// <summary>Die Datenbanken, die am Ende der Transaktion getrennt werden.</summary>
        private readonly List<string> _detachNachTransaktion = new List<string>();

        /// <summary>Wird ausgelöst, wenn die Datei keine gültige Datenbank ist; mit Retry wird erneut geöffnet.</summary>
        public event DatenbankDefektEventHandler DatenbankDefekt;

        #region Ctor
        /// <summary>
        /// Erstellt die Datenbank. Schlüssel im Stil von System.Data.SQLite, die Microsoft.Data.Sqlite nicht kennt
        /// (z.B. Journal Mode, synchronous), werden beim Öffnen als PRAGMA gesetzt; Version wird übergangen.
        /// </summary>
        public CSDataProviderSQLite(string connectionString)
        {
            // DbConnectionStringBuilder parses any key/value pairs without checking the key names,
            // so keys that Microsoft.Data.Sqlite does not know reach the loop below.
            var quelle = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Pooling is switched off before the keys are copied, so an explicit Pooling key in
            // the input still overrides it.
            var ziel = new SqliteConnectionStringBuilder { Pooling = false };
            foreach (string key in quelle.Keys)
            {
                if (string.Equals(key, "Version", StringComparison.OrdinalIgnoreCase)) continue;

                // The value is turned into invariant-culture text because it is assigned through
                // the builder's string-keyed indexer.
                string wert = Convert.ToString(quelle[key], CultureInfo.InvariantCulture);
                try
                {
                    ziel[key] = wert;
                }
                catch (ArgumentException)
                {
                    if (!Regex.IsMatch(wert, "^[A-Za-z0-9_-]+$"))
                        throw new CSException("Der Wert " + wert + " für " + key + " ist ungültig!");
                    _pragmas.Add(new KeyValuePair<string, string>(key.Trim().Replace(' ', '_'), wert));
                }
            }
            _connectionString = ziel.ToString();
            _datenbankPfadDatei = ziel.DataSource;
        }
        #endregion

        #region Verbindung
        /// <summary>
        /// Öffnet die Verbindung und setzt die PRAGMAs. Ist die Datei keine Datenbank, wird DatenbankDefekt ausgelöst
        /// und erneut geöffnet, solange ein Handler Retry setzt.
        /// </summary>
        protected override ICSDbConnection CreateConnection()
        {
            // The loop repeats only after a NOTADB or CORRUPT error whose handler set Retry. A
            // success returns, and every other path throws.
            while (true)
            {
                var connection = new SqliteConnection(_connectionString);
                try
                {
                    // Each attempt uses a fresh SqliteConnection, because the failed one is
                    // disposed in the catch blocks.
                    connection.Open();
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        foreach (var pragma in _pragmas)
                        {
                            command.CommandText = "PRAGMA " + pragma.Key + " = " + pragma.Value;
                            command.ExecuteNonQuery();
                        }
                        // Opening alone does not read the file. This query makes SQLite read the
                        // header and the schema, so a file that is not a database, or is corrupt,
                        // fails here inside the try rather than at the first real command.
                        command.CommandText = "SELECT COUNT(*) FROM sqlite_master";
                        command.ExecuteScalar();
                    }
                    return new CSDbConnectionSQLite(connection);
                }
                catch (SqliteException ex) when (ex.SqliteErrorCode == 26 || ex.SqliteErrorCode == 11)
                {
                    // 26: SQLITE_NOTADB, 11: SQLITE_CORRUPT
                    connection.Dispose();
                    // The event args carry the original SqliteException and the file path, so a
                    // handler can, for example, replace the file and set Retry to start another
                    // round of the loop.
                    var e = new DatenbankDefektEventArgs(ex, _datenbankPfadDatei);
                    // Handlers run synchronously, so Retry is read only after every subscriber has
                    // finished.
                    DatenbankDefekt?.Invoke(this, e);
                    if (!e.Retry)
                        throw new CSException("Die Datenbank " + _datenbankPfadDatei + " ist defekt!", ex);
                }
                catch
                {
                    connection.Dispose();
                    throw;
                }
            }
        }

        protected override void AddParameter(ICSDbCommand command, string name, object value)
        {
            // A name without a SQLite prefix gets "@": "Tabelle" becomes "@Tabelle", while "@x",
            // ":x" and "$x" stay as they are, and an empty name becomes "@". The cast below needs
            // a command made by CSDbConnectionSQLite.CreateCommand.
            if (name.Length == 0 || "@:$".IndexOf(name[0]) < 0)
                name = "@" + name;
            ((CSDbCommandSQLite)command).Command.Parameters.AddWithValue(name, value);
        }

        internal override string QuoteName(string name)
        {
            // Embedded double quotes are doubled, so my"tab becomes "my""tab" and can be used as a
            // table, column, index or schema name in the DDL below.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Eine Aufzählung wird in einer Textspalte als Name, sonst als Zahl gespeichert; eine Guid als Text.
        /// </summary>
        internal override object ToDbValue(object value, string columnType)
        {
            // SQL NULL is passed as DBNull.Value, the form ADO.NET parameters use for NULL.
            if (value == null)
                return DBNull.Value;
            // For example, an enum value goes into a VARCHAR(20) column as its member name and
            // into an INTEGER column as its underlying number.
            if (value is Enum)
                return IsTextType(columnType) ? value.ToString() : Convert.ToInt64(value, CultureInfo.InvariantCulture);
            // The Guid is stored as its default hyphenated text, the form FromDb reads back with
            // Guid.Parse.
            if (value is Guid)
                return value.ToString();
            return value;
        }

        /// <summary>Die Textaffinität von SQLite: der Typ enthält CHAR, CLOB oder TEXT.</summary>
        private static bool IsTextType(string columnType)
        {
            // A null type counts as having no text affinity, so an enum in such a column is stored
            // as a number.
            string typ = (columnType ?? string.Empty).ToUpperInvariant();
            // Substring matching means NVARCHAR(50), CLOB and TEXT all count as text, while
            // INTEGER and BLOB do not.
            return typ.Contains("CHAR") || typ.Contains("CLOB") || typ.Contains("TEXT");
        }

        internal override object GetLastIdentity()
        {
            // last_insert_rowid gives the rowid of the most recent INSERT on the connection that
            // runs this query, so the result is only meaningful on the connection that did the
            // insert.
            return GetScalar("SELECT last_insert_rowid()");
        }

        internal override List<(string Name, string Type, bool PrimaryKey)> GetTableColumns(string tableName)
        {
            // The row layout is 0 name, 1 type, 4 position in the primary key. Every column of a
            // composite key has a position of 1 or more, so each of them is flagged as a key.
            return ReadColumns(tableName).Select(s => ((string)s[0], (string)s[1], Convert.ToInt64(s[4]) > 0)).ToList();
        }

        /// <summary>Die Spalten einer Tabelle: Name, Typ, NOT NULL, Standardwert und Position im Primärschlüssel.</summary>
        private List<object[]> ReadColumns(string tableName)
        {
            return ReadRows("SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@Tabelle)", new CSParameterCollection("@Tabelle", tableName));
        }
        #endregion

        #region Attach
        /// <summary>Hängt eine Datenbankdatei unter dem Namen an die Verbindung an.</summary>
        public void Attach(string fileName, string dbName)
        {
            // The file path can be bound as a parameter, but the alias is an identifier, so it
            // goes through QuoteName instead.
            ExecuteNonQuery("ATTACH DATABASE @Datei AS " + QuoteName(dbName), new CSParameterCollection("@Datei", fileName));
        }

        /// <summary>
        /// Trennt eine angehängte Datenbank. SQLite trennt keine Datei, die eine offene Transaktion benutzt,
        /// daher wird innerhalb einer Transaktion erst an ihrem Ende getrennt.
        /// </summary>
        public void Detach(string dbName)
        {
            // Inside a transaction the name is only queued, and OnTransactionEnded detaches it.
            // Calling Detach twice for the same name queues it twice.
            if (InTransaction)
                _detachNachTransaktion.Add(dbName);
            else
                ExecuteNonQuery("DETACH DATABASE " + QuoteName(dbName));
        }

        protected override void OnTransactionEnded()
        {
            // The queue is copied and cleared before any DETACH runs, so it is empty afterwards
            // even if a DETACH throws. In that case the remaining names are not detached.
            var namen = _detachNachTransaktion.ToList();
            _detachNachTransaktion.Clear();
            foreach (string dbName in namen)
                ExecuteNonQuery("DETACH DATABASE " + QuoteName(dbName));
        }

        /// <summary>Gibt an ob die Tabelle in der (angehängten) Datenbank besteht.</summary>
        public bool ExistsTable(string tableName, string dbName)
        {
            // A null dbName means the main database. The schema name is quoted and the table name
            // is bound, and COLLATE NOCASE makes "Kunde" match "kunde".
            return Convert.ToInt64(GetScalar("SELECT COUNT(*) FROM " + QuoteName(dbName ?? "main") + ".sqlite_master WHERE type = 'table' AND name = @Tabelle COLLATE NOCASE",
                new CSParameterCollection("@Tabelle", tableName))) > 0;
        }

        /// <summary>Gibt an ob die Spalte in der Tabelle der (angehängten) Datenbank besteht.</summary>
        public bool ExistsColumn(string tableName, string columnName, string dbName)
        {
            var parameter = new CSParameterCollection("@Tabelle", tableName, "@Datenbank", dbName ?? "main");
            parameter.Add("@Spalte", columnName);
            return Convert.ToInt64(GetScalar("SELECT COUNT(*) FROM pragma_table_info(@Tabelle, @Datenbank) WHERE name = @Spalte COLLATE NOCASE", parameter)) > 0;
        }
        #endregion

        #region Versionierung
        protected override void ApplyVersionChange(ICSVersionType change)
        {
            switch (change)
            {
                case CSVersionTable tabelle:
                    ApplyTable(tabelle);
                    break;
                case CSVersionColumn spalte:
                    ApplyColumn(spalte);
                    break;
                case CSVersionIndex index:
                    ApplyIndex(index);
                    break;
                case CSVersionSql sql:
                    // With the placeholder flag set, the table name is inserted as {0} without
                    // quotes, so "UPDATE {0} SET x = 1" with table Kunde becomes "UPDATE Kunde SET
                    // x = 1". Other braces in such SQL must be doubled for string.Format.
                    ExecuteNonQuery(sql.ContainsTablePlaceholder ? string.Format(sql.Sql, sql.TableName) : sql.Sql, sql.Parameters);
                    break;
                case CSVersionDelegate programm:
                    programm.D();
                    break;
                case CSVersionBulkInsert bulkInsert:
                    BulkInsert(bulkInsert.Data);
                    break;
                default:
                    // A null step also reaches this case, and then the message has an empty type
                    // name.
                    throw new CSException("Der Versionsschritt " + change?.GetType().Name + " ist unbekannt!");
            }
        }

        private void ApplyTable(CSVersionTable tabelle)
        {
            string name = QuoteName(tabelle.TableName);
            switch (tabelle.Aktion)
            {
                case CSVersionAktion.Create:
                    var definitionen = tabelle.Spalten.Select(ColumnDefinition).ToList();
                    // Autoincrement columns are left out here because their own definition already
                    // contains INTEGER PRIMARY KEY AUTOINCREMENT. For key columns A and B, ",
                    // PRIMARY KEY ("A", "B")" is appended after the column definitions.
                    var schluessel = tabelle.Spalten.Where(s => s.PrimaryKey && !s.Autoincrement).Select(s => QuoteName(s.ColumnName)).ToList();
                    if (schluessel.Count > 0)
                        definitionen.Add("PRIMARY KEY (" + string.Join(", ", schluessel) + ")");
                    ExecuteNonQuery("CREATE TABLE " + name + " (" + string.Join(", ", definitionen) + ")");
                    break;
                case CSVersionAktion.Drop:
                    ExecuteNonQuery("DROP TABLE " + name);
                    break;
                case CSVersionAktion.Rename:
                    ExecuteNonQuery("ALTER TABLE " + name + " RENAME TO " + QuoteName(tabelle.NewTableName));
                    break;
                default:
                    throw new CSException("Die Aktion " + tabelle.Aktion + " ist für Tabellen unbekannt!");
            }
        }

        private void ApplyColumn(CSVersionColumn spalte)
        {
            string tabelle = QuoteName(spalte.TableName);
            // An Aktion other than Create, Alter, Drop or Rename is ignored without an error.
            switch (spalte.Aktion)
            {
                case CSVersionAktion.Create:
                    ExecuteNonQuery("ALTER TABLE " + tabelle + " ADD COLUMN " + ColumnDefinition(spalte));
                    break;
                case CSVersionAktion.Alter:
                    RebuildTable(spalte);
                    break;
                case CSVersionAktion.Drop:
                    ExecuteNonQuery("ALTER TABLE " + tabelle + " DROP COLUMN " + QuoteName(spalte.ColumnName));
                    break;
                case CSVersionAktion.Rename:
                    ExecuteNonQuery("ALTER TABLE " + tabelle + " RENAME COLUMN " + QuoteName(spalte.ColumnName) + " TO " + QuoteName(spalte.NewColumnName));
                    break;
            }
        }

        /// <summary>
        /// SQLite kennt kein ALTER COLUMN: die Tabelle wird mit der geänderten Spalte neu angelegt, die Daten kopiert
        /// und die Indizes neu erstellt.
        /// </summary>
        private void RebuildTable(CSVersionColumn geaendert)
        {
            string tabelle = geaendert.TableName;
            // The table is built under the temporary name table + "_Alter", so no table of that
            // name may already exist.
            string tabelleNeu = tabelle + "_Alter";
            var spalten = ReadColumns(tabelle);
            if (!spalten.Any(s => string.Equals((string)s[0], geaendert.ColumnName, StringComparison.OrdinalIgnoreCase)))
                throw new CSException("Die Spalte " + geaendert.ColumnName + " fehlt in der Tabelle " + tabelle + "!");

            bool autoincrement = Convert.ToString(GetScalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @Tabelle",
                new CSParameterCollection("@Tabelle", tabelle))).IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
            // Index SQL is read before the table is dropped, because dropping a table also drops
            // its indexes. Automatic indexes from PRIMARY KEY or UNIQUE constraints have no SQL,
            // so they are skipped here.
            var indizes = ReadRows("SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @Tabelle AND sql IS NOT NULL",
                new CSParameterCollection("@Tabelle", tabelle)).Select(z => (string)z[0]).ToList();

            var definitionen = new List<string>();
            var schluessel = new List<string>();
            foreach (object[] s in spalten)
            {
                string name = (string)s[0];
                bool istSchluessel = Convert.ToInt64(s[4]) > 0;
                if (string.Equals(name, geaendert.ColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    definitionen.Add(ColumnDefinition(geaendert));
                    // The changed column joins the PRIMARY KEY clause only if its new definition
                    // marks it as a key without autoincrement.
                    if (geaendert.PrimaryKey && !geaendert.Autoincrement) schluessel.Add(QuoteName(name));
                }
                else if (istSchluessel && autoincrement)
                {
                    // In a table whose CREATE statement contains AUTOINCREMENT, every other key
                    // column is rewritten as INTEGER PRIMARY KEY AUTOINCREMENT and kept out of the
                    // PRIMARY KEY clause.
                    definitionen.Add(QuoteName(name) + " INTEGER PRIMARY KEY AUTOINCREMENT");
                }
                else
                {
                    // An unchanged column is rebuilt from table_info: its declared type, NOT NULL
                    // when the flag is not 0, and dflt_value pasted as is, because it already
                    // holds SQL text such as 'x'.
                    definitionen.Add(QuoteName(name) + " " + s[1] + (Convert.ToInt64(s[2]) != 0 ? " NOT NULL" : "") + (s[3] is string standard ? " DEFAULT " + standard : ""));
                    if (istSchluessel) schluessel.Add(QuoteName(name));
                }
            }
            if (schluessel.Count > 0)
                definitionen.Add("PRIMARY KEY (" + string.Join(", ", schluessel) + ")");

            // Both sides of the copy use the old column list in the old order, which matches
            // because the new table has the same column names.
            string namen = string.Join(", ", spalten.Select(s => QuoteName((string)s[0])));
            // The order is create, copy, drop, rename. The original name is free only after the
            // DROP, and the indexes can be recreated only after the rename.
            ExecuteNonQuery("CREATE TABLE " + QuoteName(tabelleNeu) + " (" + string.Join(", ", definitionen) + ")");
            ExecuteNonQuery("INSERT INTO " + QuoteName(tabelleNeu) + " (" + namen + ") SELECT " + namen + " FROM " + QuoteName(tabelle));
            ExecuteNonQuery("DROP TABLE " + QuoteName(tabelle));
            ExecuteNonQuery("ALTER TABLE " + QuoteName(tabelleNeu) + " RENAME TO " + QuoteName(tabelle));
            // The stored index SQL names the original table, so it is run only after the rebuilt
            // table has taken that name again.
            foreach (string index in indizes)
                ExecuteNonQuery(index);
        }

        private void ApplyIndex(CSVersionIndex index)
        {
            if (index.Aktion == CSVersionAktion.Drop)
            {
                // Dropping needs only the index name; the table and columns are ignored.
                ExecuteNonQuery("DROP INDEX " + QuoteName(index.IndexName));
                return;
            }

            // A sort direction other than Ascending or Descending adds nothing, which leaves
            // SQLite's default order.
            var spalten = index.IndexSpalten.Select(s => QuoteName(s.ColumnName)
                + (s.SortDirection == CSSort.Ascending ? " ASC" : s.SortDirection == CSSort.Descending ? " DESC" : ""));
            // A non-blank Filter is appended as raw SQL and makes a partial index. For example,
            // unique IX on T with column A descending gives CREATE UNIQUE INDEX "IX" ON "T" ("A"
            // DESC).
            ExecuteNonQuery("CREATE " + (index.Unique ? "UNIQUE " : "") + "INDEX " + QuoteName(index.IndexName) + " ON " + QuoteName(index.TableName)
                + " (" + string.Join(", ", spalten) + ")" + (string.IsNullOrWhiteSpace(index.Filter) ? "" : " WHERE " + index.Filter));
        }

        /// <summary>Die Definition einer Spalte: Typ, NOT NULL, Autoincrement und Standardwert.</summary>
        private string ColumnDefinition(CSVersionColumn spalte)
        {
            // Autoincrement replaces the mapped type, because SQLite allows AUTOINCREMENT only on
            // an INTEGER PRIMARY KEY column.
            string definition = QuoteName(spalte.ColumnName) + " " + (spalte.Autoincrement ? "INTEGER PRIMARY KEY AUTOINCREMENT" : ColumnType(spalte));
            if (!spalte.Nullable)
                definition += " NOT NULL";

            string standardwert = DefaultValue(spalte.Standardwert);
            if (standardwert != null)
                definition += " DEFAULT " + standardwert;

            return definition;
        }

        /// <summary>Der SQLite-Spaltentyp zu CSVersionDataType.</summary>
        private static string ColumnType(CSVersionColumn spalte)
        {
            // A length of 0 or less adds no suffix. Varchar with length 50 gives VARCHAR(50),
            // which SQLite keeps only as the declared type.
            string laenge = spalte.Length > 0 ? "(" + spalte.Length + ")" : "";
            switch (spalte.Type)
            {
                case CSVersionDataType.Bool: return "BOOLEAN";
                case CSVersionDataType.Guid: return "UNIQUEIDENTIFIER";
                case CSVersionDataType.Char: return "CHAR" + laenge;
                case CSVersionDataType.NChar: return "NCHAR" + laenge;
                case CSVersionDataType.Text: return "TEXT";
                case CSVersionDataType.NText: return "NTEXT";
                case CSVersionDataType.Varchar: return "VARCHAR" + laenge;
                case CSVersionDataType.NVarchar: return "NVARCHAR" + laenge;
                case CSVersionDataType.VarBinary: return "VARBINARY" + laenge;
                case CSVersionDataType.IMAGE: return "IMAGE";
                case CSVersionDataType.Int64: return "BIGINT";
                case CSVersionDataType.Int32: return "INTEGER";
                case CSVersionDataType.Int16: return "SMALLINT";
                // Length is used as the precision and Precision as the scale: Length 10 and
                // Precision 2 give DECIMAL(10, 2).
                case CSVersionDataType.Decimal: return spalte.Length > 0 ? "DECIMAL(" + spalte.Length + ", " + spalte.Precision + ")" : "DECIMAL";
                case CSVersionDataType.Double: return "DOUBLE";
                case CSVersionDataType.Float: return "FLOAT";
                case CSVersionDataType.DateTime: return "DATETIME";
                case CSVersionDataType.Time: return "TIME";
                default: throw new CSException("Der Datentyp " + spalte.Type + " der Spalte " + spalte.ColumnName + " ist unbekannt!");
            }
        }

        /// <summary>
        /// Der Standardwert als SQL (DDL nimmt keine Parameter); null ohne Standardwert.
        /// </summary>
        private static string DefaultValue(object wert)
        {
            switch (wert)
            {
                case null:
                    return null;
                // This case comes before the Enum and IFormattable cases, so its members become
                // SQL expressions rather than numbers. Any other member returns null and so gives
                // no DEFAULT clause.
                case CSVersionStandardwert standard:
                    return standard == CSVersionStandardwert.NeueGuid ? NeueGuidAusdruck
                        : standard == CSVersionStandardwert.Jetzt ? "(datetime('now', 'localtime'))" : null;
                case string text:
                    // Single quotes are doubled: O'Neil becomes 'O''Neil'.
                    return "'" + text.Replace("'", "''") + "'";
                case bool b:
                    return b ? "1" : "0";
                case DateTime datum:
                    // Only whole seconds are kept, and fractions of a second are dropped.
                    return "'" + datum.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case Guid guid:
                    return "'" + guid + "'";
                case Enum aufzaehlung:
                    // Unlike ToDbValue, an enum default is always written as a number, even for a
                    // text column.
                    return Convert.ToInt64(aufzaehlung, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case IFormattable zahl:
                    // The invariant culture keeps a dot as the decimal separator, so 1.5 never
                    // becomes 1,5 inside the DDL.
                    return zahl.ToString(null, CultureInfo.InvariantCulture);
                default:
                    throw new CSException("Der Standardwert " + wert + " ist unbekannt!");
            }
        }
        #endregion
    }
}
