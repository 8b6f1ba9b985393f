/*
 * Exercises table versioning: a class declares its schema steps in a static CheckVersion, and the
 * first read in a context applies the pending versions, raising VersionEvent once per version. The
 * tests check the resulting schema and data, and that a new provider on the same file applies
 * nothing again. They also check that a failing version leaves no table behind, and which column
 * list the mapped properties yield.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.Versionierung;
using Xunit;

namespace SolmeBex.Tests.CoolStorage
{
    [TableVersion]
    [MapTo("Artikel", "cs-version")]
    public class CsVersionArtikel : CSObject<CsVersionArtikel, int>
    {
        [PrimaryKey, Identity]
        public int Id { get => _G<int>(nameof(Id)); protected set => _S(nameof(Id), value); }
        [NullValue(null)]
        public string Bezeichnung { get => _G<string>(nameof(Bezeichnung)); set => _S(nameof(Bezeichnung), value); }
        [SqlDataType(CSVersionDataType.Decimal, 18, 2)]
        public decimal Preis { get => _G<decimal>(nameof(Preis)); set => _S(nameof(Preis), value); }
        public int Menge { get => _G<int>(nameof(Menge)); set => _S(nameof(Menge), value); }
        /// <summary>
        /// NotMapped keeps this computed property out of the column list, which the test expects to
        /// hold only four columns.
        /// </summary>
        [NotMapped]
        public string Anzeige => Bezeichnung + " " + Menge;

        protected static void CheckVersion(CSVersionNumber versionierung)
        {
            versionierung.AddVersion().CreateTable(out CSVersionTable v1);
            v1.Spalten.Add("Id", CSVersionDataType.Int32, false, 0, 0, true, true);
            v1.Spalten.Add("Name", CSVersionDataType.NVarchar, 50);
            // Preis starts as text, so the version 2 rows carry it as strings and the later
            // AlterColumn must turn "0.75" into the decimal 0.75.
            v1.Spalten.Add("Preis", CSVersionDataType.Varchar, 20);
            v1.Spalten.Add("Alt", CSVersionDataType.Int16);

            CSVersion v2 = versionierung.AddVersion();
            var daten = new DataTable();
            daten.Columns.Add("Id", typeof(int));
            daten.Columns.Add("Name");
            daten.Columns.Add("Preis");
            daten.Rows.Add(1, "Schraube", "2.50");
            daten.Rows.Add(2, "Mutter", "0.75");
            v2.BulkInsert(daten);
            // The unique index is created on Name before the rename; the failing duplicate insert
            // in the test shows it then guards Bezeichnung.
            v2.CreateIndex("IX_Artikel_Name", out CSVersionIndex index, unique: true);
            index.IndexSpalten.Add("Name", CSSort.Descending);
            // Row 1 reads back with Menge 0 although no step sets it; row 2 gets 5 from the UPDATE
            // at the end, which needs this column to exist first.
            v2.AddColumn("Menge", CSVersionDataType.Int32, false, 0, 0, false, false, 0);
            v2.AlterColumn("Preis", CSVersionDataType.Decimal, false, 18, 2);
            v2.RenameColumn("Name", "Bezeichnung");
            v2.DropColumn("Alt");
            v2.AddSql("UPDATE {0} SET Menge = @Menge WHERE Id = 2", "@Menge", 5);
        }
    }

    [TableVersion]
    [MapTo("Kaputt", "cs-version-fehler")]
    public class CsKaputt : CSObject<CsKaputt, int>
    {
        public int Id { get => _G<int>(nameof(Id)); set => _S(nameof(Id), value); }

        protected static void CheckVersion(CSVersionNumber versionierung)
        {
            versionierung.AddVersion().CreateTable(out CSVersionTable v1);
            v1.Spalten.Add("Id", CSVersionDataType.Int32, false, true);
            // Version 2 always throws. The test expects the exception to reach the caller and
            // sqlite_master to be empty, so the CREATE TABLE of version 1 is undone along with it.
            versionierung.AddVersion().RunDelegate(new CSVersionDelegate(() => throw new InvalidOperationException("v2")));
        }
    }

    public class CoolStorageVersionTests
    {
        [Fact]
        public void VersionsApplyInOrderOnceAndEachIsReported()
        {
            using var t = new CoolStorageTestDb("cs-version");
            var gemeldet = new List<string>();
            t.Db.VersionEvent += (s, e) => gemeldet.Add(e.TableName + e.Version);

            // This ReadSafe is the first use of the class in this context, so it triggers both
            // versions before reading.
            CsVersionArtikel mutter = CsVersionArtikel.ReadSafe(2);
            Assert.Equal(new[] { "Artikel1", "Artikel2" }, gemeldet);
            Assert.Equal(("Mutter", 0.75m, 5), (mutter.Bezeichnung, mutter.Preis, mutter.Menge));
            Assert.Equal(0, CsVersionArtikel.ReadSafe(1).Menge);
            Assert.Equal("DECIMAL(18, 2)", t.Scalar("SELECT type FROM pragma_table_info('Artikel') WHERE name = 'Preis'"));
            Assert.Equal(0L, t.Scalar("SELECT COUNT(*) FROM pragma_table_info('Artikel') WHERE name IN ('Name', 'Alt')"));
            // The unique index survives the table rebuild of AlterColumn.
            Assert.ThrowsAny<DbException>(() => t.Db.ExecuteNonQuery("INSERT INTO Artikel (Bezeichnung, Preis) VALUES ('Mutter', 1)"));
            var nagel = CsVersionArtikel.New();
            nagel.Bezeichnung = "Nagel";
            nagel.Preis = 0.1m;
            nagel.Save();
            // The new row gets Id 3, continuing after the two bulk-inserted ids.
            Assert.Equal(3, nagel.Id);

            // A fresh provider on the same file must find the versions already applied: no event
            // is added and the earlier rows remain.
            var neuStart = t.Start();
            neuStart.VersionEvent += (s, e) => gemeldet.Add(e.TableName + e.Version);
            Assert.Equal("Nagel", CsVersionArtikel.ReadSafe(3).Bezeichnung);
            Assert.Equal(2, gemeldet.Count);
            Assert.Equal(3L, t.Scalar("SELECT COUNT(*) FROM Artikel"));
        }

        [Fact]
        public void FailingVersionRollsBackAllPendingVersions()
        {
            using var t = new CoolStorageTestDb("cs-version-fehler");
            Assert.Throws<InvalidOperationException>(() => CsKaputt.ReadSafe(1));
            Assert.Equal(0L, t.Scalar("SELECT COUNT(*) FROM sqlite_master"));
        }

        [Fact]
        public void VersionColumnsOfAClassAndSqlTypeNames()
        {
            CSVersionColumnCollection spalten = typeof(CsVersionArtikel).GetVersionColumns("Artikel");
            Assert.Equal(new[] { "Id", "Bezeichnung", "Preis", "Menge" }, spalten.Select(s => s.ColumnName));
            Assert.True(spalten[0].PrimaryKey && spalten[0].Autoincrement && !spalten[0].Nullable);
            // Bezeichnung has the length 50 that Name was created with in version 1, and it is
            // nullable.
            Assert.Equal((CSVersionDataType.NVarchar, 50, true), (spalten[1].Type, spalten[1].Length, spalten[1].Nullable));
            Assert.Equal((CSVersionDataType.Decimal, 18, 2), (spalten[2].Type, spalten[2].Length, spalten[2].Precision));
            // SQL type names map back to the enum regardless of letter case, with bigint going to
            // Int64 and real to Float.
            Assert.Equal(CSVersionDataType.Int64, "bigint".ToCSVersionDataType());
            Assert.Equal(CSVersionDataType.Float, "real".ToCSVersionDataType());
            Assert.Equal(CSVersionDataType.NVarchar, "NVARCHAR".ToCSVersionDataType());
        }
    }
}
