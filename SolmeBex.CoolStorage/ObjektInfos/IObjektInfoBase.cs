/*
 * Base contract that adds a read-only Guid to ICSObject's members.
 */
using System;

namespace SolmeBex.CoolStorage.ObjektInfos
{
    public interface IObjektInfoBase : ICSObject
    {
        Guid Guid { get; }
    }
}
