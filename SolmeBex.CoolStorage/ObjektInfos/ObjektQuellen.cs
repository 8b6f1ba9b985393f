/*
 * Three source kinds, with Unbekannt as the zero default value.
 */
namespace SolmeBex.CoolStorage.ObjektInfos
{
    public enum ObjektQuellen
    {
        Unbekannt,
        Import,
        Manuell
    }
}
