using System;

namespace SolmeBex.CoolStorage.EventHandlers
{
    /// <summary>
    /// Meldet eine auf eine Tabelle angewendete Version.
    /// </summary>
    public class VersionEventEventArgs : EventArgs
    {
        public VersionEventEventArgs(string tableName, int version)
        {
            TableName = tableName;
            Version = version;
        }

        /// <summary>Die versionierte Tabelle.</summary>
        public string TableName { get; private set; }

        /// <summary>Die angewendete Versionsnummer.</summary>
        public int Version { get; private set; }
    }
}
