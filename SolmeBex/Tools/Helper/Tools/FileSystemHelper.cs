using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Tools
{
    /// <summary>
    /// Hilfsmethoden für Dateien und Pfade
    /// </summary>
    public static class FileSystemHelper
    {
        /// <summary>
        /// Setzt Umgebungsvariablen ein (z.B. %TEMP%) und macht den Pfad absolut, relativ zum
        /// aktuellen Verzeichnis.
        /// </summary>
        public static string ResolvePath(string path)
        {
            return Path.GetFullPath(Environment.ExpandEnvironmentVariables(path));
        }
    }
}
