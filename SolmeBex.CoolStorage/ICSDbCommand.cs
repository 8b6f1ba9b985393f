/*
 * Disposable command abstraction with settable text and timeout, returning ICSDbReader instead of
 * an ADO.NET reader.
 */
using System.Data;

namespace SolmeBex.CoolStorage
{
    public interface ICSDbCommand : System.IDisposable
    {
        string CommandText { get; set; }
        int CommandTimeout { get; set; }

        ICSDbReader ExecuteReader(CommandBehavior commandBehavior);

        ICSDbReader ExecuteReader();

        int ExecuteNonQuery();
    }
}
