/*
 * Four history event kinds, with Unbekannt as the zero default value.
 */
namespace SolmeBex.CoolStorage.ObjektInfos
{
    public enum HistoryEreignis
    {
        Unbekannt,
        Angelegt,
        Bearbeitet,
        Geloescht
    }
}
