/*
 * Three internal field value states; Unread is the zero default.
 */
namespace SolmeBex.CoolStorage
{
    internal enum CSFieldValueState
    {
        Unread,
        Read,
        Dirty
    }
}
