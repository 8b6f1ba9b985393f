/*
 * Disposable forward reader: advance with Read, then access columns by index and name.
 */
namespace SolmeBex.CoolStorage
{
    public interface ICSDbReader : System.IDisposable
    {
        int FieldCount { get; }

        bool IsClosed { get; }

        string GetName(int i);

        bool Read();

        object this[int i] { get; }
    }
}
