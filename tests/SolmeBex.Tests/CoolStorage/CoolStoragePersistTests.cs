/*
 * Walks one Settings row through its whole life in the cs-persist context: create, save, read,
 * change, reload, a cancelled write, a delete by mark-and-save and a direct Delete. Raw SQL
 * through the test database checks what actually reached the file.
 */
using System;
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.SQLite;
using Xunit;

namespace SolmeBex.Tests.CoolStorage
{
    public class CoolStoragePersistTests
    {
        [Fact]
        public void NewSaveReadUpdateReloadDeleteAndCancelledWrite()
        {
            using var t = new CoolStorageTestDb("cs-persist");
            Assert.Null(CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.Username));

            var neu = CsSetting<CsPersistKontext>.New();
            neu.Key = CsSettingKey.Username;
            neu.Value = "anna";
            Assert.True(neu.IsNew);
            Assert.True(neu.Save());
            // The enum key is stored by its name as text, not by its number.
            Assert.Equal("Username", t.Scalar("SELECT Key FROM Settings"));
            Assert.Equal("memory", t.Scalar("PRAGMA journal_mode"));

            var gelesen = CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.Username);
            Assert.Equal("anna", gelesen.Value);
            Assert.False(gelesen.IsNew || gelesen.IsDirty);
            gelesen.Value = "bert";
            // Dirty tracking is kept per property: only Value changed, so Key stays clean.
            Assert.True(gelesen.IsDirty && gelesen.IsPropertyDirty("Value") && !gelesen.IsPropertyDirty("Key"));
            gelesen.Save();
            Assert.Equal("bert", CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.Username).Value);

            gelesen.Value = "ungespeichert";
            gelesen.Reload();
            Assert.Equal("bert", gelesen.Value);
            Assert.False(gelesen.IsDirty);

            // Setting CancelWrite in the Writing handler makes Save return false and leaves the
            // stored value unchanged.
            gelesen.Writing += (s, e) => e.CancelWrite = true;
            gelesen.Value = "abgebrochen";
            Assert.False(gelesen.Save());
            Assert.Equal("bert", CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.Username).Value);

            // The cancelling handler is still attached here, yet this Save returns true and the
            // row disappears, so the delete is not stopped by it.
            gelesen.MarkForDelete();
            Assert.True(gelesen.Save());
            Assert.True(gelesen.IsDeleted);
            Assert.Null(CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.Username));

            var zweites = CsSetting<CsPersistKontext>.New();
            zweites.Key = CsSettingKey.PasswordHash;
            zweites.Save();
            // Delete removes the row at once and returns true, leaving the table with no rows.
            Assert.True(CsSetting<CsPersistKontext>.ReadSafe(CsSettingKey.PasswordHash).Delete());
            Assert.Equal(0L, t.Scalar("SELECT COUNT(*) FROM Settings"));
        }
    }
}
