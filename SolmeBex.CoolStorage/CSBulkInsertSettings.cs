namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Basis der Einstellungen eines Bulkinserts; die Einstellungen je Datenbank stehen in den abgeleiteten Klassen.
    /// </summary>
    public class CSBulkInsertSettings
    {
    }
}
