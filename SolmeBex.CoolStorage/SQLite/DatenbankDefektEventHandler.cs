/*
 * Handler signature whose args let a handler set Retry.
 */
namespace SolmeBex.CoolStorage.SQLite
{
    public delegate void DatenbankDefektEventHandler(object sender, DatenbankDefektEventArgs e);
}
