/*
 * Adapter abstraction whose Fill loads rows into a DataTable and returns an int.
 */
using System.Data;

namespace SolmeBex.CoolStorage
{
    public interface ICSDbDataAdapter
    {
        int Fill(DataTable dataTable);
    }
}
