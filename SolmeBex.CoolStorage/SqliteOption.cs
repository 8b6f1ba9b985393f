/*
 * Bit flags that combine with |; None is zero, so the default selects neither option.
 */
using System;

namespace SolmeBex.CoolStorage
{
		[Flags]
    public enum SqliteOption
    {
        None = 0,
        CreateIfNotExists = 0x0001,
        UseConnectionPooling = 0x0002
    }
}
