/*
 * Records schema changes per table as plain data, and nothing here runs them. CSVersionNumber maps
 * version numbers to CSVersion objects, and each CSVersion appends change records to its Changes
 * list in call order. The records are tables, columns, indexes, SQL text, delegates and bulk
 * inserts, each built by a static factory that sets its Aktion. Call AddVersion first, then record
 * changes on the returned CSVersion. Tables and indexes are stored by reference, so columns added
 * to them after the call still belong to the recorded change. CSVersionHelper maps CLR types and
 * SQL type names to CSVersionDataType and derives column records from a type's properties by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SolmeBex.CoolStorage.Versionierung
{
    /// <summary>
    /// Die bereits eingecheckten bzw. eingeplanten Versionen für eine Tabelle.
    /// </summary>
    public class CSVersionNumber : Dictionary<int, CSVersion>
    {
        /// <summary>
        /// Table name handed to every CSVersion this collection creates, so all changes recorded
        /// under one CSVersionNumber default to the same table.
        /// </summary>
        private string _tableName;
        public CSVersionNumber(string tableName)
        {
            _tableName = tableName;
        }

        /// <summary>Fügt eine neue Versionsnummer hinzu.</summary>
        /// <param name="version">Die neue Versionsnummer.</param>
        /// <returns>Der neue Versionseintrag</returns>
        public CSVersion AddVersion(int version)
        {
            CSVersion value = new CSVersion(_tableName);
            // Dictionary.Add throws ArgumentException when the number is already a key, so each
            // version number can be registered only once.
            Add(version, value);

            return value;
        }
        /// <summary>Fügt eine neue Versionsnummer hinzu.</summary>
        /// <returns>Der neue Versionseintrag</returns>
        public CSVersion AddVersion()
        {
            CSVersion value = new CSVersion(_tableName);
            // The next free number, also when versions were added with explicit numbers.
            int version = this.Count + 1;
            // Example: with explicit versions 1 and 5 present, Count is 2, so the search starts at
            // 3, which is free and becomes the key; with 2 and 3 present it starts at 3, finds it
            // taken and uses 4.
            while (ContainsKey(version))
                version++;
            Add(version, value);

            return value;
        }
    }
    /// <summary>
    /// One version's ordered list of schema changes; each method builds one change record for this
    /// version's table (unless given another name) and appends it to Changes.
    /// </summary>
    public class CSVersion
    {
        private string _tableName;

        /// <summary>
        /// The property is get-only, but the list itself is mutable, so callers can still add or
        /// remove records directly.
        /// </summary>
        public List<ICSVersionType> Changes { get; } = new List<ICSVersionType>();
        public CSVersion(string tableName)
        {
            _tableName = tableName;
        }

        public string TableName => _tableName;

        #region AddColumn
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <remarks>Ist nullable auf true gesetzt!</remarks>
        public void AddColumn(string columnName, CSVersionDataType type)
        {
            // Length and precision are passed as 0, so a Varchar or NVarchar column recorded this
            // way reports Text or NText through CSVersionColumn.Type.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        public void AddColumn(string columnName, CSVersionDataType type, bool nullable)
        {
            // Length stays 0 here too, so the Text/NText substitution applies to string types.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, nullable));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="primaryKey">Gibt an ob die Spalte der Primary-Key ist.</param>
        public void AddColumn(string columnName, CSVersionDataType type, bool nullable, bool primaryKey)
        {
            // Passes length and precision as 0 and the key flag positionally to the full
            // CSVersionColumn.Add overload.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, nullable, 0, 0, primaryKey));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        public void AddColumn(string columnName, CSVersionDataType type, int length)
        {
            // A length without a nullable flag forces nullable to true; for example
            // AddColumn("Name", NVarchar, 100) records a nullable NVarchar of length 100.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, true, length));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        public void AddColumn(string columnName, CSVersionDataType type, bool nullable, int length)
        {
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, nullable, length));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        /// <param name="precision">Die Genauigkeit  (Anzahl Nachkommastellen).</param>
        public void AddColumn(string columnName, CSVersionDataType type, bool nullable, int length, int precision)
        {
            // Precision is passed through as given; nothing here checks it against length.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, nullable, length, precision));
        }
        /// <summary>Fügt eine neue Spalte hinzu.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        /// <param name="precision">Die Genauigkeit  (Anzahl Nachkommastellen).</param>
        /// <param name="primarykey">Gibt an ob die Spalte der Primary-Key ist.</param>
        /// <param name="autoincrement">Gibt an ob der Wert Autoincrement ist.</param>
        /// <param name="standardwert">Gibt den Standardwert der Spalte an wenn kein Wert übergeben wird.</param>
        public void AddColumn(string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            // Optional parameters let this overload cover any combination; a call that exactly
            // matches one of the shorter overloads binds to that overload instead, because C#
            // prefers candidates without filled-in defaults.
            Changes.Add(CSVersionColumn.Add(_tableName, columnName, type, nullable, length, precision, primarykey, autoincrement, standardwert));
        }
        #endregion

        #region AlterColumn
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <remarks>Ist nullable auf true gesetzt!</remarks>
        public void AlterColumn(string columnName, CSVersionDataType type)
        {
            // Records an Alter change with the same defaults as the matching AddColumn overload;
            // the record carries the full new definition rather than only the changed values.
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        public void AlterColumn(string columnName, CSVersionDataType type, bool nullable)
        {
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, nullable));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="primaryKey">Gibt an ob die Spalte der Primary-Key ist.</param>
        public void AlterColumn(string columnName, CSVersionDataType type, bool nullable, bool primaryKey)
        {
            // The named arguments bind to the CSVersionColumn.Alter overload whose parameters are
            // called nullable and primaryKey, leaving length and precision at 0.
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, nullable: nullable, primaryKey: primaryKey));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        public void AlterColumn(string columnName, CSVersionDataType type, int length)
        {
            // As with the length-only AddColumn, nullable is forced to true here.
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, true, length));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        public void AlterColumn(string columnName, CSVersionDataType type, bool nullable, int length)
        {
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, nullable, length));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        /// <param name="precision">Die Genauigkeit  (Anzahl Nachkommastellen).</param>
        public void AlterColumn(string columnName, CSVersionDataType type, bool nullable, int length, int precision)
        {
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, nullable, length, precision));
        }
        /// <summary>Ändert die Eigenschaften einer bestehenden Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        /// <param name="type">Der Spaltentyp.</param>
        /// <param name="nullable">Gibt an ob die Spalte den Wert NULL annehmen kann.</param>
        /// <param name="length">Die Feldlänge (Anzahl Zeichen oder Stellen).</param>
        /// <param name="precision">Die Genauigkeit  (Anzahl Nachkommastellen).</param>
        /// <param name="primarykey">Gibt an ob die Spalte der Primary-Key ist.</param>
        /// <param name="autoincrement">Gibt an ob der Wert Autoincrement ist.</param>
        /// <param name="standardwert">Gibt den Standardwert der Spalte an wenn kein Wert übergeben wird.</param>
        public void AlterColumn(string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            Changes.Add(CSVersionColumn.Alter(_tableName, columnName, type, nullable, length, precision, primarykey, autoincrement, standardwert));
        }
        #endregion

        /// <summary>Löscht eine Spalte.</summary>
        /// <param name="columnName">Der Spaltenname</param>
        public void DropColumn(string columnName)
        {
            // A Drop record carries only table and column name; type, length and flags keep their
            // defaults.
            Changes.Add(CSVersionColumn.Drop(_tableName, columnName));
        }
        /// <summary>Benennt eine vorhandene Spalte um.</summary>
        /// <param name="oldColumnName">Der alte Spaltenname</param>
        /// <param name="newColumnName">Der neue Spaltenname</param>
        public void RenameColumn(string oldColumnName, string newColumnName)
        {
            // The old name goes into ColumnName and the new one into NewColumnName.
            Changes.Add(CSVersionColumn.Rename(_tableName, oldColumnName, newColumnName));
        }

        /// <summary>Legt eine neue Tabelle an.</summary>
        /// <param name="newTable">Enthält die neue Tabelle nach Rückgabe.</param>
        public void CreateTable(out CSVersionTable newTable)
        {
            // The columns collection from CSVersionTable.Create is discarded; callers fill
            // newTable.Spalten, which is the same lazily created instance.
            newTable = CSVersionTable.Create(_tableName, out _);
            // The table is stored by reference, so columns added to newTable.Spalten after this
            // method returns are part of this recorded change.
            Changes.Add(newTable);
        }
        /// <summary>Löscht die Tabelle.</summary>
        public void DropTable()
        {
            Changes.Add(CSVersionTable.Drop(_tableName));
        }
        /// <summary>Löscht die Tabelle.</summary>
        public void DropTable(string tableName)
        {
            // Uses the given name instead of this version's table, so one version can drop a
            // different table.
            Changes.Add(CSVersionTable.Drop(tableName));
        }
        /// <summary>Benennt die Tabelle um.</summary>
        /// <param name="newTableName">Der neue Tabellenname.</param>
        public void RenameTable(string newTableName)
        {
            // Only records the rename; _tableName is unchanged, so later changes in this CSVersion
            // still target the old name.
            Changes.Add(CSVersionTable.Rename(_tableName, newTableName));
        }
        /// <summary>Benennt die Tabelle um.</summary>
        /// <param name="oldTableName">Die alte Tabelle.</param>
        /// <param name="newTableName">Die neue Tabelle.</param>
        public void RenameTable(string oldTableName, string newTableName)
        {
            Changes.Add(CSVersionTable.Rename(oldTableName, newTableName));
        }

        /// <summary>Legt einen Index an.</summary>
        /// <param name="indexName">Der Indexname</param>
        /// <param name="newIndex">Der neue Index.</param>
        /// <param name="unique">Gibt an ob der Index eineindeutig ist.</param>
        /// <param name="filter">Der Filter.</param>
        public void CreateIndex(string indexName, out CSVersionIndex newIndex, bool unique = false, string filter = null)
        {
            // Same pattern as CreateTable: the out column list is discarded, and index columns are
            // added later through newIndex.IndexSpalten.
            newIndex = CSVersionIndex.Create(_tableName, indexName, out _, unique, filter);
            // The index is stored by reference, so columns added after this call still belong to
            // the recorded change.
            Changes.Add(newIndex);
        }
        /// <summary>Löscht einen Index.</summary>
        /// <param name="indexName">Der alte Indexname</param>
        public void DropIndex(string indexName)
        {
            Changes.Add(CSVersionIndex.Drop(_tableName, indexName));
        }

        #region SQL

        /// <summary>Führt SQL aus.</summary>
        /// <param name="sql">Das auszuführende SQL.</param>
        public void AddSql(string sql)
        {
            // Uses CSParameterCollection.Empty instead of null, so Parameters is set on SQL
            // records created through this overload.
            Changes.Add(CSVersionSql.Add(_tableName, sql));
        }
        /// <summary>Führt SQL aus.</summary>
        /// <param name="sql">Das auszuführende SQL.</param>
        /// <param name="parameters">Die Parameter.</param>
        public void AddSql(string sql, CSParameterCollection parameters)
        {
            // The collection is stored as passed, including null.
            Changes.Add(CSVersionSql.Add(_tableName, sql, parameters));
        }
        /// <summary>Führt SQL aus.</summary>
        /// <param name="sql">Das auszuführende SQL.</param>
        /// <param name="paramName">Der Parametername.</param>
        /// <param name="paramValue">Der Parameterwert.</param>
        public void AddSql(string sql, string paramName, object paramValue)
        {
            // Wraps the single name/value pair in a new parameter collection.
            Changes.Add(CSVersionSql.Add(_tableName, sql, paramName, paramValue));
        }
        /// <summary>Führt SQL aus.</summary>
        /// <param name="sql">Das auszuführende SQL.</param>
        /// <param name="paramName1">Der Name den 1. Parameters.</param>
        /// <param name="paramValue1">Der Wert des 1. Parameters.</param>
        /// <param name="paramName2">Der Name den 2. Parameters.</param>
        /// <param name="paramValue2">Der Wert des 2. Parameters.</param>
        public void AddSql(string sql, string paramName1, object paramValue1, string paramName2, object paramValue2)
        {
            // Wraps both name/value pairs in one new parameter collection.
            Changes.Add(CSVersionSql.Add(_tableName, sql, paramName1, paramValue1, paramName2, paramValue2));
        }
        #endregion

        #region Programm

        /// <summary>Führt ein Programm aus.</summary>
        public void RunDelegate(CSVersionDelegate d)
        {
            // The delegate is only stored in Changes; nothing in this class invokes it.
            Changes.Add(d);
        }

        #endregion

        public void BulkInsert(DataTable dt)
        {
            // A blank or whitespace TableName is overwritten with this version's table, which
            // changes the caller's DataTable; a name that is already set is kept, so the data can
            // target another table.
            if (string.IsNullOrWhiteSpace(dt.TableName)) dt.TableName = _tableName;
            // The DataTable is stored by reference, so rows changed after this call are what the
            // record holds.
            Changes.Add(new CSVersionBulkInsert(dt));
        }
    }

    /// <summary>Führt einen Bulkinsert aus.</summary>
    public class CSVersionBulkInsert : ICSVersionType
    {
        public CSVersionBulkInsert(DataTable data)
        {
            Data = data;
        }

        public DataTable Data { get; set; }
    }


    #region CSVersionColumn
    /// <summary>
    /// Steht für eine Spalte einer Tabelle.
    /// </summary>
    [Serializable]
    public class CSVersionColumn : ICSVersionType, IEquatable<CSVersionColumn>
    {
        /// <summary>
        /// Raw type as assigned; the Type getter may report a different value.
        /// </summary>
        private CSVersionDataType _type;

        public string TableName { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// Set only by Rename; null on every other record.
        /// </summary>
        public string NewColumnName { get; set; }
        public CSVersionDataType Type
        {
            get
            {
                // Varchar and NVarchar with a Length below 1 report Text and NText; for example
                // NVarchar with Length 0 reads back as NText, while NVarchar with Length 50 stays
                // NVarchar.
                if (_type == CSVersionDataType.Varchar && Length < 1)
                    return CSVersionDataType.Text;
                else if (_type == CSVersionDataType.NVarchar && Length < 1)
                    return CSVersionDataType.NText;
                
                return _type;
            }
            set { _type = value; }
        }
        public bool Nullable { get; set; }
        public int Length { get; set; }
        public int Precision { get; set; }
        public bool PrimaryKey { get; set; }
        public bool Autoincrement { get; set; }
        /// <summary>
        /// Column default value; GetVersionColumns fills it from the NullValue attribute.
        /// </summary>
        public object Standardwert { get; set; }
        /// <summary>
        /// Which of Create, Alter, Rename or Drop this record stands for.
        /// </summary>
        public CSVersionAktion Aktion { get; set; }

        /// <summary>
        /// The Add overloads all end in Fill with Aktion Create; omitted values become nullable
        /// true, length and precision 0, no key, no identity and no default.
        /// </summary>
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, true, 0, 0, false, false, null);
        }
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type, bool nullable)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, nullable, 0, 0, false, false, null);
        }
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type, bool nullable, bool primaryKey)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, nullable, 0, 0, primaryKey, false, null);
        }
        /// <summary>
        /// A length without a nullable flag gives a nullable column.
        /// </summary>
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type, int length)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, true, length, 0, false, false, null);
        }
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type, bool nullable, int length)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, nullable, length, 0, false, false, null);
        }
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type, bool nullable, int length, int precision)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, nullable, length, precision, false, false, null);
        }
        public static CSVersionColumn Add(string tableName, string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            return Fill(CSVersionAktion.Create, tableName, columnName, type, nullable, length, precision, primarykey, autoincrement, standardwert);
        }

        /// <summary>
        /// The Alter overloads mirror the Add overloads and differ only in the Aktion passed to
        /// Fill.
        /// </summary>
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, true, 0, 0, false, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type, bool nullable)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, nullable, 0, 0, false, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type, bool nullable, bool primaryKey)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, nullable, 0, 0, primaryKey, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type, int length)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, true, length, 0, false, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type, bool nullable, int length)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, nullable, length, 0, false, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type, bool nullable, int length, int precision)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, nullable, length, precision, false, false, null);
        }
        public static CSVersionColumn Alter(string tableName, string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            return Fill(CSVersionAktion.Alter, tableName, columnName, type, nullable, length, precision, primarykey, autoincrement, standardwert);
        }

        /// <summary>
        /// Drop and Rename bypass Fill, so Nullable stays false and Type stays Undefined on these
        /// records.
        /// </summary>
        public static CSVersionColumn Drop(string tableName, string columnName)
        {
            return new CSVersionColumn { Aktion = CSVersionAktion.Drop, TableName = tableName, ColumnName = columnName };
        }

        public static CSVersionColumn Rename(string tableName, string oldColumnName, string newColumnName)
        {
            return new CSVersionColumn { Aktion = CSVersionAktion.Rename, TableName = tableName, ColumnName = oldColumnName, NewColumnName = newColumnName };
        }

        /// <summary>
        /// Builds every typed column record; Type goes through the property setter, so the raw type
        /// is stored and the Text/NText substitution happens only when it is read.
        /// </summary>
        private static CSVersionColumn Fill(CSVersionAktion aktion,
            string tableName, string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            return new CSVersionColumn
            {
                Aktion = aktion,
                TableName = tableName,
                ColumnName = columnName,
                Type = type,
                Nullable = nullable,
                Length = length,
                Precision = precision,
                PrimaryKey = primarykey,
                Autoincrement = autoincrement,
                Standardwert = standardwert
            };
        }

        /// <summary>
        /// Compares table, both names, the reported Type, nullability, length, precision, key,
        /// identity and action; Standardwert is not compared. Because Type uses the getter, a
        /// Varchar of length 0 equals an otherwise identical Text column.
        /// </summary>
        public bool Equals(CSVersionColumn other)
        {
            // A null argument yields false instead of throwing; the name comparisons use string
            // !=, which is ordinal and case-sensitive.
            if (other == null) return false;
            else if (TableName != other.TableName) return false;
            else if (ColumnName != other.ColumnName) return false;
            else if (NewColumnName != other.NewColumnName) return false;
            else if (Type != other.Type) return false;
            else if (Nullable != other.Nullable) return false;
            else if (Length != other.Length) return false;
            else if (Precision != other.Precision) return false;
            else if (PrimaryKey != other.PrimaryKey) return false;
            else if (Autoincrement != other.Autoincrement) return false;
            else if (Aktion != other.Aktion) return false;

            return true;
        }
    }

    /// <summary>
    /// Column list owned by a CSVersionTable; every Add reads the owner's TableName, so each column
    /// records the table it belongs to.
    /// </summary>
    [Serializable]
    public class CSVersionColumnCollection : List<CSVersionColumn>
    {
        private CSVersionTable _table;
        public CSVersionColumnCollection(CSVersionTable table)
        {
            _table = table;
        }

        /// <summary>
        /// These Add overloads take column parameters, not a column object; a call with a ready
        /// CSVersionColumn still binds to List.Add and keeps that column's own TableName.
        /// </summary>
        public new void Add(string columnName, CSVersionDataType type)
        {
            // The table name is copied when the column is added; a later change to the owner's
            // TableName does not reach columns already in the list.
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type));
        }
        public new void Add(string columnName, CSVersionDataType type, bool nullable)
        {
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, nullable));
        }
        public new void Add(string columnName, CSVersionDataType type, bool nullable, bool primaryKey)
        {
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, nullable, primaryKey));
        }
        public new void Add(string columnName, CSVersionDataType type, int length)
        {
            // A length without a nullable flag forces nullable to true, as in CSVersion.AddColumn.
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, true, length));
        }
        public new void Add(string columnName, CSVersionDataType type, bool nullable, int length)
        {
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, nullable, length));
        }
        public new void Add(string columnName, CSVersionDataType type, bool nullable, int length, int precision)
        {
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, nullable, length, precision));
        }
        public new void Add(string columnName, CSVersionDataType type,
            bool nullable = true,
            int length = 0,
            int precision = 0,
            bool primarykey = false,
            bool autoincrement = false,
            object standardwert = null)
        {
            base.Add(CSVersionColumn.Add(_table.TableName, columnName, type, nullable, length, precision, primarykey,
                autoincrement, standardwert));
        }
    }
    #endregion

    /// <summary>Steht für ein programmausführung.</summary>
    public class CSVersionDelegate : ICSVersionType
    {
        /// <summary>
        /// Wraps an Action as a change record; D can be reassigned afterwards, and nothing here
        /// checks it for null.
        /// </summary>
        public CSVersionDelegate(Action d)
        {
            D = d;
        }

        public Action D { get; set; }
    }


    /// <summary>
    /// Extension methods that turn CLR types and SQL type names into CSVersionDataType and derive
    /// column records from a type's properties.
    /// </summary>
    public static class CSVersionHelper
    {
        #region ToCSVersionDataType
        /// <summary>
        /// Only exact type matches count, so Nullable&lt;T&gt;, enums and every other type fall
        /// through to the exception; int? is not treated as int.
        /// </summary>
        public static CSVersionDataType ToCSVersionDataType(this Type type)
        {
            CSVersionDataType sqlDataType;
            if (type == typeof(Guid))
            {
                sqlDataType = CSVersionDataType.Guid;
            }
            else if (type == typeof(string))
            {
                // Strings map to NVarchar without a length; GetVersionColumns supplies 50 when
                // nothing else is given.
                sqlDataType = CSVersionDataType.NVarchar;
            }
            else if (type == typeof(bool))
            {
                sqlDataType = CSVersionDataType.Bool;
            }
            else if (type == typeof(int))
            {
                sqlDataType = CSVersionDataType.Int32;
            }
            else if (type == typeof(short))
            {
                sqlDataType = CSVersionDataType.Int16;
            }
            else if (type == typeof(long))
            {
                sqlDataType = CSVersionDataType.Int64;
            }
            else if (type == typeof(decimal))
            {
                sqlDataType = CSVersionDataType.Decimal;
            }
            else if (type == typeof(float))
            {
                sqlDataType = CSVersionDataType.Float;
            }
            else if (type == typeof(double))
            {
                sqlDataType = CSVersionDataType.Double;
            }
            else if (type == typeof(DateTime))
            {
                sqlDataType = CSVersionDataType.DateTime;
            }
            else if (type == typeof(TimeSpan))
            {
                // TimeSpan maps to Time.
                sqlDataType = CSVersionDataType.Time;
            }
            else
            {
                // Throws the base Exception type with the type name in its message.
                throw new Exception(string.Format("Type {0} ist unbekannt!", type));
            }

            return sqlDataType;
        }
        /// <summary>
        /// Checks lower-cased aliases from several SQL dialects first, then falls back to the enum
        /// member names; null throws ArgumentNullException.
        /// </summary>
        public static CSVersionDataType ToCSVersionDataType(this string dataTypeName)
        {
            if (dataTypeName == null) throw new ArgumentNullException("dataTypeName");
            switch (dataTypeName.ToLower())
            {
                // Bool
                case "bit":
                case "bool":
                case "boolean":
                    {
                        return CSVersionDataType.Bool;
                    }
                // Guid
                case "uuid":
                case "uniqueidentifier":
                    {
                        return CSVersionDataType.Guid;
                    }
                // Char
                case "character":
                    {
                        return CSVersionDataType.Char;
                    }
                // Varchar
                case "character varying":
                    {
                        return CSVersionDataType.Varchar;
                    }
                // Int16
                case "int2":
                case "short":
                case "smallint":
                // tinyint maps to Int16, since the enum has no smaller integer member.
                case "tinyint":
                    {
                        return CSVersionDataType.Int16;
                    }
                // Int32
                case "int":
                case "int4":
                case "integer":
                case "mediumint":
                    {
                        return CSVersionDataType.Int32;
                    }
                // Int64
                case "int8":
                case "bigint":
                case "long":
                    {
                        return CSVersionDataType.Int64;
                    }
                // Decimal
                case "money":
                case "smallmoney":
                case "numeric":
                    {
                        // money, smallmoney and numeric map to Decimal; the name "decimal" itself
                        // is handled by the enum fallback.
                        return CSVersionDataType.Decimal;
                    }
                // Float
                case "real":
                // "float" alone is not listed, so it reaches the enum fallback and becomes Float,
                // while "float8" and "double precision" give Double.
                case "float4":
                    {
                        return CSVersionDataType.Float;
                    }
                // Double
                case "float8":
                case "double precision":
                    {
                        return CSVersionDataType.Double;
                    }
                // Zeit
                case "date":
                case "timestamp":
                    {
                        // date and timestamp both map to DateTime; "time" reaches Time through the
                        // enum fallback.
                        return CSVersionDataType.DateTime;
                    }
            }
            CSVersionDataType result;
            // The case-insensitive enum parse covers names such as "nvarchar", "varchar",
            // "datetime" or "decimal"; Enum.TryParse also succeeds on numeric strings, even ones
            // that match no member.
            if (Enum.TryParse(dataTypeName, true, out result))
                return result;

            // Unknown names throw NotImplementedException, unlike the Type overload, which throws
            // a plain Exception.
            throw new NotImplementedException($"SQL Datentyp {dataTypeName} ist unbekannt");
        }
        #endregion

        #region GetVersionColumns
        public static CSVersionColumnCollection GetVersionColumns(this Type type, string tableName)
        {
            // This CSVersionTable only supplies the table name to the collection and is not
            // returned on its own; its Aktion stays at the enum default, Create.
            CSVersionColumnCollection result = new CSVersionColumnCollection(new CSVersionTable(tableName));

            // Covers public and non-public instance properties, inherited ones included.
            var allProperties = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (var propInfo in allProperties)
            {
                // Skips only properties whose DeclaringType is exactly CSObject.
                if (propInfo.DeclaringType == typeof(CSObject))
                {
                    continue;
                }

                // GetGetMethod() and GetSetMethod() without arguments return only public
                // accessors, so a property whose accessors are all non-public is skipped even
                // though it was fetched.
                var getM = propInfo.GetGetMethod();
                var setM = propInfo.GetSetMethod();
                if (getM == null && setM == null)
                {
                    continue;
                }

                // Skip not mapped properties
                if (Attribute.GetCustomAttribute(propInfo, typeof(NotMappedAttribute), true) != null)
                {
                    continue;
                }

                // Mapping to other column name
                string columnName = propInfo.Name;
                MapToAttribute mapTo = (MapToAttribute)Attribute.GetCustomAttribute(propInfo, typeof(MapToAttribute), true);
                // MapTo replaces the property name with the attribute's Name as given.
                if (mapTo != null) columnName = mapTo.Name;

                CSVersionDataType dataType = CSVersionDataType.Undefined;
                int? length = null; int? precision = null;

                SqlDataTypeAttribute sqlDataType = (SqlDataTypeAttribute)Attribute.GetCustomAttribute(propInfo, typeof(SqlDataTypeAttribute), true);
                // An SqlDataType attribute supplies type, length and precision; if its type is
                // Undefined, the CLR type is used, but the attribute's length and precision are
                // kept.
                if (sqlDataType != null)
                {
                    dataType = sqlDataType.SqlType;
                    length = sqlDataType.Length;
                    precision = sqlDataType.Precision;
                }
                // Without a usable attribute type, the CLR mapping applies and throws for
                // unsupported types, which ends the whole call with no result.
                if (dataType == CSVersionDataType.Undefined)
                    dataType = propInfo.PropertyType.ToCSVersionDataType();

                // If precision is still null, it defaults to 5 for Decimal, Double and Float and
                // to 0 otherwise.
                if (precision == null)
                    if (dataType == CSVersionDataType.Double || dataType == CSVersionDataType.Float || dataType == CSVersionDataType.Decimal) precision = 5; else precision = 0;
                // If length is still null, it defaults to 50 for Varchar and NVarchar, 18 for
                // Decimal, Double and Float, and 0 otherwise; for example a plain string property
                // becomes NVarchar of length 50 and a decimal property Decimal with length 18 and
                // precision 5.
                if (length == null)
                    if (dataType == CSVersionDataType.NVarchar || dataType == CSVersionDataType.Varchar) length = 50;
                    else if (dataType == CSVersionDataType.Decimal || dataType == CSVersionDataType.Double || dataType == CSVersionDataType.Float) length = 18;
                    else length = 0;


                // Columns are NOT NULL unless NullValue is present; its value then becomes
                // Standardwert, so [NullValue(null)] gives a nullable column with a null default.
                bool nullable = false;
                object nullValue = null;
                NullValueAttribute nullValueAttribute = (NullValueAttribute)Attribute.GetCustomAttribute(propInfo, typeof(NullValueAttribute), true);
                if (nullValueAttribute != null)
                {
                    nullable = true;
                    nullValue = nullValueAttribute.NullValue;
                }

                // Primary key and identity come only from the presence of the PrimaryKey and
                // Identity attributes, inherited attributes included.
                bool primaryKey = Attribute.GetCustomAttribute(propInfo, typeof(PrimaryKeyAttribute), true) != null;
                bool autoIncrement = Attribute.GetCustomAttribute(propInfo, typeof(IdentityAttribute), true) != null;


                // Column hinzufügen
                result.Add(columnName, dataType, nullable, length.Value, precision.Value, primaryKey, autoIncrement, nullValue);
            }

            return result;
        }
        #endregion
    }

    /// <summary>
    /// Steht für einen Index einer Tabelle in der Datenbank.
    /// </summary>
    public class CSVersionIndex : ICSVersionType
    {
        private string _tableName;
        private string _indexName;
        private CSVersionIndexColumnCollection _indexSpalten;
        private CSVersionIndexColumnCollection _enthalteneSpalten;

        #region Ctor
        public CSVersionIndex(string tableName, string indexName)
        {
            _tableName = tableName;
            _indexName = indexName;
        }
        #endregion

        #region Eigenschaften
        public string TableName => _tableName;
        public string IndexName => _indexName;
        public bool Unique { get; set; }
        public string Filter { get; set; }
        /// <summary>
        /// Created on first access and then reused; Create hands out this same instance through its
        /// out parameter.
        /// </summary>
        public CSVersionIndexColumnCollection IndexSpalten
        {
            get
            {
                if (_indexSpalten == null)
                    _indexSpalten = new CSVersionIndexColumnCollection(this);

                return _indexSpalten;
            }
        }
        /// <summary>
        /// A separate lazily created list that Create does not expose, so callers fill it through
        /// this property.
        /// </summary>
        public CSVersionIndexColumnCollection EnthalteneSpalten
        {
            get
            {
                if (_enthalteneSpalten == null)
                    _enthalteneSpalten = new CSVersionIndexColumnCollection(this);

                return _enthalteneSpalten;
            }
        }
        public CSVersionAktion Aktion { get; set; }
        #endregion

        /// <summary>
        /// The recorded index starts with no columns; they are added through the out collection or
        /// IndexSpalten, which are the same list.
        /// </summary>
        public static CSVersionIndex Create(string tableName, string indexName, out CSVersionIndexColumnCollection indexSpalten, bool unique = false, string filter = null)
        {
            CSVersionIndex result = new CSVersionIndex(tableName, indexName)
            {
                Unique = unique,
                Filter = filter,
                Aktion = CSVersionAktion.Create
            };
            // Reading the property creates the list, so the out parameter and IndexSpalten refer
            // to one instance.
            indexSpalten = result.IndexSpalten;

            return result;
        }
        public static CSVersionIndex Drop(string tableName, string indexName)
        {
            // A Drop record carries only table and index name; Unique stays false and Filter null.
            return new CSVersionIndex(tableName, indexName) { Aktion = CSVersionAktion.Drop };
        }
    }

    #region CSVersionIndexColumn
    /// <summary>
    /// Steht für eine Spalte eines Indizes.
    /// </summary>
    public class CSVersionIndexColumn
    {
        public string TableName { get; set; }
        public string IndexName { get; set; }
        public string ColumnName { get; set; }
        public CSSort SortDirection { get; set; }

        #region Create
        /// <summary>
        /// Sort direction defaults to CSSort.None when not given.
        /// </summary>
        public static CSVersionIndexColumn Add(string tableName, string indexName, string columnName, CSSort SortDirection = CSSort.None)
        {
            CSVersionIndexColumn result = new CSVersionIndexColumn
            {
                TableName = tableName,
                IndexName = indexName,
                ColumnName = columnName,
                SortDirection = SortDirection
            };

            return result;
        }
        #endregion
    }

    public class CSVersionIndexColumnCollection : List<CSVersionIndexColumn>
    {
        private CSVersionIndex _index;
        public CSVersionIndexColumnCollection(CSVersionIndex index)
        {
            _index = index;
        }
        #region Add
        public new void Add(string columnName, CSSort SortDirection = CSSort.None)
        {
            // Copies the owning index's table and index names into each column when it is added.
            base.Add(CSVersionIndexColumn.Add(_index.TableName, _index.IndexName, columnName, SortDirection));
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Steht für einen Sqlbefehl.
    /// </summary>
    [Serializable]
    public class CSVersionSql : ICSVersionType
    {
        public string TableName { get; set; }
        public string Sql { get; set; }
        public CSParameterCollection Parameters { get; set; }
        public bool ContainsTablePlaceholder
        {
            get
            {
                // True when Sql contains the literal token {0} or {1}; for example "DELETE FROM
                // {0}" gives true, a null Sql gives false, and text with only {2} gives false.
                if (Sql == null) return false;
                else return Sql.Contains("{0}") || Sql.Contains("{1}");
            }
        }

        public static CSVersionSql Add(string tableName, string sql)
        {
            // Uses CSParameterCollection.Empty rather than null for SQL without parameters.
            return Add(tableName, sql, CSParameterCollection.Empty);
        }
        public static CSVersionSql Add(string tableName, string sql, string paramName, object paramValue)
        {
            return Add(tableName, sql, new CSParameterCollection(paramName, paramValue));
        }
        public static CSVersionSql Add(string tableName, string sql, string paramName1, object paramValue1, string paramName2, object paramValue2)
        {
            return Add(tableName, sql, new CSParameterCollection(paramName1, paramValue1, paramName2, paramValue2));
        }
        public static CSVersionSql Add(string tableName, string sql, CSParameterCollection parameters)
        {
            // All Add overloads end here; sql and parameters are stored without any check.
            return new CSVersionSql { TableName = tableName, Sql = sql, Parameters = parameters };
        }
    }

    #region CSVersionTable
    /// <summary>
    /// Steht für eine Tabelle in der Datenbank.
    /// </summary>
    [Serializable]
    public class CSVersionTable : ICSVersionType
    {
        private string _tableName;
        private CSVersionColumnCollection _spalten;

        #region Ctor
        public CSVersionTable(string tableName)
        {
            _tableName = tableName;
        }
        #endregion

        #region Eigenschaften

        public string TableName
        {
            get
            {
                // The setter is internal, so only this assembly can change the name after
                // creation, and columns already added keep the old name.
                return _tableName;
            }
            internal set
            {
                _tableName = value;
            }
        }

        /// <summary>
        /// Set only by Rename.
        /// </summary>
        public string NewTableName { get; set; }

        /// <summary>
        /// Created on first access; Create hands out this same instance through its out parameter.
        /// </summary>
        public CSVersionColumnCollection Spalten
        {
            get
            {
                if (_spalten == null)
                    _spalten = new CSVersionColumnCollection(this);

                return _spalten;
            }
        }

        /// <summary>
        /// Defaults to Create, the first enum member, for tables built with the public constructor.
        /// </summary>
        public CSVersionAktion Aktion { get; set; }

        #endregion

        public static CSVersionTable Create(string tableName, out CSVersionColumnCollection spalten)
        {
            CSVersionTable result = new CSVersionTable(tableName)
            {
                Aktion = CSVersionAktion.Create
            };
            // Reading Spalten creates the collection, so the out parameter and the property share
            // one list.
            spalten = result.Spalten;

            return result;
        }
        public static CSVersionTable Drop(string tableName)
        {
            // A Drop record has only the table name and the action; Spalten stays uncreated until
            // it is read.
            return new CSVersionTable(tableName) { Aktion = CSVersionAktion.Drop };
        }
        public static CSVersionTable Rename(string oldTableName, string newTableName)
        {
            // The old name goes into TableName and the new one into NewTableName, mirroring
            // CSVersionColumn.Rename.
            return new CSVersionTable(oldTableName)
            {
                NewTableName = newTableName,
                Aktion = CSVersionAktion.Rename
            };
        }
    }
    #endregion





}
