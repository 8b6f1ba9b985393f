using System.Collections;
using System.Collections.Generic;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Die Parameter eines SQL-Befehls (Name und Wert).
    /// </summary>
    public class CSParameterCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _parameter = new List<KeyValuePair<string, object>>();

        #region Ctor
        /// <summary>Eine leere Sammlung.</summary>
        public CSParameterCollection()
        {
        }
        /// <summary>Eine Sammlung mit einem Parameter.</summary>
        public CSParameterCollection(string paramName, object paramValue)
        {
            Add(paramName, paramValue);
        }
        /// <summary>Eine Sammlung mit zwei Parametern.</summary>
        public CSParameterCollection(string paramName1, object paramValue1, string paramName2, object paramValue2)
        {
            Add(paramName1, paramValue1);
            Add(paramName2, paramValue2);
        }
        #endregion

        /// <summary>Gibt jedes Mal eine neue leere Sammlung zurück.</summary>
        public static CSParameterCollection Empty => new CSParameterCollection();

        /// <summary>Fügt einen Parameter hinzu.</summary>
        public void Add(string paramName, object paramValue)
        {
            _parameter.Add(new KeyValuePair<string, object>(paramName, paramValue));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _parameter.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
