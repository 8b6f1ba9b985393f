/*
 * Covers the SQLite provider's ATTACH helper and its error paths. The first test copies rows from
 * an attached file into the context database and checks that only a committed transaction keeps
 * them. The second checks that an unknown context and an unreadable file raise CSException, until
 * a DatenbankDefekt handler repairs the file and asks for a retry.
 */
using System.IO;
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.SQLite;
using Xunit;

namespace SolmeBex.Tests.CoolStorage
{
    public class CoolStorageSQLiteTests
    {
        [Fact]
        public void AttachedRowsStayAfterCommitOnlyAndDetachWaitsForTransactionEnd()
        {
            using var t = new CoolStorageTestDb("cs-attach");
            var quelle = new CSDataProviderSQLite("Data Source=" + t.Datei("Quelle.db"));
            quelle.ExecuteNonQuery("CREATE TABLE Quelle (Id INTEGER, Name TEXT); INSERT INTO Quelle VALUES (1, 'a'), (2, 'b')");
            // The source file is filled through its own provider, and that connection is closed
            // before the attach opens the same file.
            quelle.CloseConnection();
            t.Db.ExecuteNonQuery("CREATE TABLE Ziel (Id INTEGER, Name TEXT)");

            using (var attach = new CSSQLiteAttach("cs-attach"))
            {
                attach.Attach(t.Datei("Quelle.db"), "ext");
                Assert.True(attach.ExistsTable("Quelle", "ext") && attach.ExistsColumn("Quelle", "Name", "ext"));
                Assert.False(attach.ExistsTable("Ziel", "ext") || attach.ExistsColumn("Quelle", "Fehlt", "ext"));
                t.Db.ExecuteNonQuery("INSERT INTO Ziel SELECT * FROM ext.Quelle");
                attach.Detach("ext");
                attach.Commit();
                Assert.Equal(0L, t.Scalar("SELECT COUNT(*) FROM pragma_database_list WHERE name = 'ext'"));
            }
            Assert.Equal(2L, t.Scalar("SELECT COUNT(*) FROM Ziel"));

            // Without Commit the using block ends the transaction unsaved, so the second copy is
            // rolled back and Ziel keeps two rows.
            using (var attach = new CSSQLiteAttach("cs-attach"))
            {
                attach.Attach(t.Datei("Quelle.db"), "ext");
                t.Db.ExecuteNonQuery("INSERT INTO Ziel SELECT * FROM ext.Quelle");
            }
            Assert.Equal(2L, t.Scalar("SELECT COUNT(*) FROM Ziel"));
        }

        [Fact]
        public void UnknownContextAndDefectFileRaiseErrorsAndRetryReopens()
        {
            Assert.Throws<CSException>(() => CSConfig.GetDB("cs-nicht-gesetzt"));
            Assert.Throws<CSException>(() => new CSSQLiteAttach("cs-nicht-gesetzt"));

            using var t = new CoolStorageTestDb("cs-defekt");
            string datei = t.Datei("Defekt.db");
            File.WriteAllText(datei, new string('x', 4096));
            var db = new CSDataProviderSQLite("Data Source=" + datei);
            Assert.Throws<CSException>(() => db.GetScalar("SELECT 1"));

            string gemeldet = null;
            db.DatenbankDefekt += (s, e) =>
            {
                gemeldet = e.DatenbankPfadDatei;
                // An empty file counts as a new SQLite database, so emptying the file and setting
                // Retry lets the same query run again and return 1.
                File.WriteAllText(e.DatenbankPfadDatei, string.Empty);
                e.Retry = true;
            };
            Assert.Equal(1L, db.GetScalar("SELECT 1"));
            Assert.Equal(datei, gemeldet);
            db.CloseConnection();
        }
    }
}
