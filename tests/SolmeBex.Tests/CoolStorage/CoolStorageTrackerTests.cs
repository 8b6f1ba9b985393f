/*
 * Tests a change tracker that snapshots a saved document and can put it back, and the info record
 * kept beside each document. The info test saves a record twice under two user names. It checks
 * that the creator data stays fixed while the last-editor fields move.
 */
using System;
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.ObjektInfos;
using Xunit;

namespace SolmeBex.Tests.CoolStorage
{
    public class CoolStorageTrackerTests
    {
        [Fact]
        public void RestorePutsBackValuesDeleteMarkAndListAdditions()
        {
            using var t = new CoolStorageTestDb("cs-tracker");
            var dok = CsDokument<CsTrackerKontext>.New();
            dok.Titel = "A";
            dok.Anhaenge = new CSList();
            dok.Anhaenge.Add(CsDokument<CsTrackerKontext>.New());
            dok.Save();

            // The tracker's snapshot is taken here, after Save; the later changes are measured
            // against this state.
            using var tracker = new CSObjectChangeTracker(dok);
            dok.Titel = "B";
            dok.Titel = "C";
            dok.MarkForDelete();
            dok.Anhaenge.Add(CsDokument<CsTrackerKontext>.New());
            Assert.True(tracker.HasChanges && tracker.HasChanged("Titel"));

            // Restore returns to the snapshot, not to the previous edit: Titel goes back to A,
            // skipping B, the delete mark is dropped and the second attachment leaves the list.
            tracker.Restore();
            Assert.Equal("A", dok.Titel);
            Assert.False(dok.IsMarkedForDelete || dok.IsDirty);
            Assert.Equal(1, dok.Anhaenge.Count);
        }

        [Fact]
        public void ObjektInfoKeepsCreatorAndMovesLastEditor()
        {
            using var t = new CoolStorageTestDb("cs-info");
            var dok = CsDokument<CsInfoKontext>.New();
            dok.Titel = "Vertrag";
            dok.Save();

            var info = ObjektInfo<CsDokument<CsInfoKontext>>.New();
            info.Status = ObjektStatus.Freigegeben;
            info.SetSaveValues(dok, new ObjektInfoKontext { IstLogin = true, Benutzername = "anna" });
            Assert.True(info.Save());
            // Info records live in their own table, named from the document table with a fixed
            // prefix and suffix, and the enum status is stored as an integer.
            Assert.True(t.Db.ExistsTable("TorvoRioCoolStorage_DokumenteObjektInfos", "main"));
            Assert.Equal("integer", t.Scalar("SELECT typeof(Status) FROM TorvoRioCoolStorage_DokumenteObjektInfos"));

            var gelesen = ObjektInfo<CsDokument<CsInfoKontext>>.ReadSafe(info.Guid);
            Assert.Equal(("anna", "anna", "Dokumente", ObjektStatus.Freigegeben), (gelesen.ErstelltVon, gelesen.ZuletztBearbeitetVon, gelesen.Tabelle, gelesen.Status));
            DateTime erstellt = gelesen.ErstelltAm;
            // Backdating the last-edit time before the second save shows that SetSaveValues
            // overwrites it, since the assertion expects a time no earlier than creation.
            gelesen.ZuletztBearbeitetAm = erstellt.AddDays(-1);
            gelesen.SetSaveValues(dok, new ObjektInfoKontext { IstLogin = true, Benutzername = "bert" });
            gelesen.Save();

            var spaeter = ObjektInfo<CsDokument<CsInfoKontext>>.ReadSafe(info.Guid);
            Assert.Equal(("anna", erstellt, "bert"), (spaeter.ErstelltVon, spaeter.ErstelltAm, spaeter.ZuletztBearbeitetVon));
            Assert.True(spaeter.ZuletztBearbeitetAm >= erstellt);
        }
    }
}
