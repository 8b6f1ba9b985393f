/*
 * Five status values, with Unbekannt first as the zero default.
 */
namespace SolmeBex.CoolStorage.ObjektInfos
{
    public enum ObjektStatus
    {
        Unbekannt,
        InBearbeitung,
        Freigegeben,
        Abgeschlossen,
        Geloescht
    }
}
