/*
 * Sender-and-args handler signature that takes VersionEventEventArgs.
 */
using System;

namespace SolmeBex.CoolStorage.EventHandlers
{
    public delegate void VersionEventHandler(Object sender, VersionEventEventArgs e);
}
