/*
 * Eight provider kinds, with Unknown as the zero default value.
 */
namespace SolmeBex.CoolStorage
{
    public enum CSDataProviderTypes
    {
        Unknown,
        SQLite,
        SqlServer,
        Access,
        Oracle,
        DB2,
        MySql,
        PostgreSQL
    }
}
