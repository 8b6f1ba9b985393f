/*
 * Three default-value choices, with Unbekannt as the zero default.
 */
namespace SolmeBex.CoolStorage.Versionierung
{
    public enum CSVersionStandardwert
    {
        Unbekannt,
        NeueGuid,
        Jetzt
    }
}
