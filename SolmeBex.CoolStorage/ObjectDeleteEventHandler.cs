/*
 * Generic delete handler with a typed sender and ObjectDeleteEventArgs.
 */
namespace SolmeBex.CoolStorage
{
    public delegate void ObjectDeleteEventHandler<T>(T sender, ObjectDeleteEventArgs e);
}
