/*
 * Generic handler whose sender is typed as T, not object.
 */
namespace SolmeBex.CoolStorage
{
    public delegate void FieldChangedEventHandler<T>(T sender, FieldChangedEventArgs e);
}
