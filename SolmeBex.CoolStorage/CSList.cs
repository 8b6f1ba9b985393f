using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Eine Liste von CSObjects, die ihre Änderungen über ListChanged meldet.
    /// </summary>
    public class CSList : IEnumerable<CSObject>
    {
        private readonly List<CSObject> _objekte = new List<CSObject>();

        /// <summary>Wird ausgelöst, wenn ein Objekt hinzugefügt oder entfernt wurde.</summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>Die Anzahl der Objekte.</summary>
        public int Count => _objekte.Count;

        /// <summary>Das Objekt an der Position.</summary>
        public CSObject this[int index] => _objekte[index];

        /// <summary>Fügt ein Objekt am Ende hinzu.</summary>
        public void Add(CSObject item)
        {
            _objekte.Add(item);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _objekte.Count - 1));
        }

        /// <summary>Entfernt das Objekt; false wenn es nicht in der Liste ist.</summary>
        public bool Remove(CSObject item)
        {
            int index = _objekte.IndexOf(item);
            if (index < 0) return false;

            _objekte.RemoveAt(index);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            return true;
        }

        public IEnumerator<CSObject> GetEnumerator() => _objekte.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
