/*
 * Generic handler with a typed sender and plain EventArgs.
 */
using System;

namespace SolmeBex.CoolStorage
{
    public delegate void ObjectEventHandler<T>(T sender, EventArgs e);
}
