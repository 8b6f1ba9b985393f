/*
 * Carries an exception and a database file path to handlers, plus a Retry flag that starts false
 * and that handlers may set.
 */
using System;

namespace SolmeBex.CoolStorage.SQLite
{
    public class DatenbankDefektEventArgs : EventArgs
    {
        public DatenbankDefektEventArgs(Exception exception, string datenbankPfadDatei)
        {
            Exception = exception;
            DatenbankPfadDatei = datenbankPfadDatei;
        }

        public Exception Exception { get; set; }

        public string DatenbankPfadDatei { get; set; }

        public bool Retry { get; set; }
    }
}
