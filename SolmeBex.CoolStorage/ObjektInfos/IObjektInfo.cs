/*
 * Info contract with settable creator and last-edit name and time pairs, an in-editing name with a
 * nullable since-time, Quelle and Status enums, and a read-only Tabelle. SetSaveValues receives
 * the owning ICSObjektInfo together with an IObjektInfoKontext.
 */
using System;

namespace SolmeBex.CoolStorage.ObjektInfos
{
    public interface IObjektInfo : IObjektInfoBase
    {
        string ErstelltVon { get; set; }

        DateTime ErstelltAm { get; set; }

        string ZuletztBearbeitetVon { get; set; }

        DateTime ZuletztBearbeitetAm { get; set; }

        string InBearbeitungDurch { get; set; }

        DateTime? InBearbeitungSeit { get; set; }

        ObjektQuellen Quelle { get; set; }

        ObjektStatus Status { get; set; }

        string Tabelle { get; }

        void SetSaveValues(ICSObjektInfo objekt, IObjektInfoKontext context);
    }
}
