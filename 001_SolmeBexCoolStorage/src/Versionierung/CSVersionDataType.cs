namespace SolmeBex.CoolStorage.Versionierung
{
    /// <summary>
    /// Undefined is the default, so an unset column type is caught as Undefined.
    /// </summary>
    public enum CSVersionDataType
    {
        Undefined,
        Varchar,
        NVarchar,
        Text,
        NText,
        Char,
        NChar,
        Guid,
        Bool,
        Int16,
        Int32,
        Int64,
        DateTime,
        Decimal,
        Double,
        Float,
        Time
    }
}
