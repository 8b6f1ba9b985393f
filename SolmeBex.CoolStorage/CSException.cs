using System;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Ein Fehler der Datenschicht.
    /// </summary>
    public class CSException : Exception
    {
        /// <summary>Erstellt den Fehler mit einer Meldung.</summary>
        public CSException(string message) : base(message)
        {
        }
        /// <summary>Erstellt den Fehler mit einer Meldung und dem auslösenden Fehler.</summary>
        public CSException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
