/*
 * Defines an EventArgs subclass that adds no members of its own.
 */
using System;

namespace SolmeBex.CoolStorage.EventHandlers
{
    public class TransactionRollbackEventArgs : EventArgs
    {
    }
}
