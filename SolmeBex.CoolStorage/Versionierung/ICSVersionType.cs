namespace SolmeBex.CoolStorage.Versionierung
{
    /// <summary>
    /// Ein Schritt einer Version (Tabelle, Spalte, Index, SQL, Programm oder Bulkinsert).
    /// </summary>
    public interface ICSVersionType
    {
    }
}
