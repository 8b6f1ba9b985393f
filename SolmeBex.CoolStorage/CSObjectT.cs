using System;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Ein Objekt der Klasse T mit dem Schlüssel TKey.
    /// </summary>
    /// <typeparam name="T">Die Klasse selbst.</typeparam>
    /// <typeparam name="TKey">Der Typ des Primärschlüssels.</typeparam>
    public abstract class CSObject<T, TKey> : CSObject where T : CSObject<T, TKey>
    {
        #region Ereignisse
        /// <summary>Vor dem Setzen eines Werts; CancelWrite behält den alten Wert.</summary>
        public event FieldChangedEventHandler<T> FieldChanging;
        /// <summary>Vor dem Schreiben in die Tabelle; CancelWrite bricht Save ab.</summary>
        public event ObjectWriteEventHandler<T> Writing;
        /// <summary>Vor dem Löschen; CancelDelete bricht das Löschen ab.</summary>
        public event ObjectDeleteEventHandler<T> Deleting;
        /// <summary>Nach dem Schreiben in die Tabelle.</summary>
        public event ObjectSavedEventHandler<T> Saved;

        internal override bool OnFieldChanging(string name, object oldValue, object newValue)
        {
            var e = new FieldChangedEventArgs(name, oldValue, newValue);
            FieldChanging?.Invoke((T)this, e);
            return !e.CancelWrite;
        }

        internal override bool OnWriting()
        {
            var e = new ObjectWriteEventArgs();
            Writing?.Invoke((T)this, e);
            return !e.CancelWrite;
        }

        internal override bool OnDeleting()
        {
            var e = new ObjectDeleteEventArgs();
            Deleting?.Invoke((T)this, e);
            return !e.CancelDelete;
        }

        internal override void OnSaved(bool oldIsDirty)
        {
            Saved?.Invoke((T)this, new ObjectSavedEventArgs { OldIsDirty = oldIsDirty });
        }
        #endregion

        #region Erzeugen und Lesen
        /// <summary>Erstellt ein neues, noch nicht gespeichertes Objekt.</summary>
        public static T New()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        /// <summary>Liest das Objekt mit dem Schlüssel; null wenn es keine Zeile dazu gibt.</summary>
        public static T ReadSafe(TKey key)
        {
            T objekt = New();
            return objekt.Load(objekt.Schema, key) ? objekt : null;
        }
        #endregion
    }
}
