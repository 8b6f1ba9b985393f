/*
 * Generic saved handler with a typed sender and ObjectSavedEventArgs.
 */
namespace SolmeBex.CoolStorage
{
    public delegate void ObjectSavedEventHandler<T>(T sender, ObjectSavedEventArgs e);
}
