using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Ein Objekt, das als Zeile seiner Tabelle gespeichert wird.
    /// </summary>
    /// <remarks>Die öffentlichen Eigenschaften stehen hier, damit die Versionierung sie nicht als Spalten ansieht.</remarks>
    public abstract class CSObject : ICSObject, INotifyPropertyChanged
    {
        #region Felder
        /// <summary>Die aktuellen Werte je Eigenschaft.</summary>
        private readonly Dictionary<string, object> _werte = new Dictionary<string, object>();
        /// <summary>Die Werte, wie sie zuletzt gelesen oder gespeichert wurden.</summary>
        private Dictionary<string, object> _gespeichert = new Dictionary<string, object>();
        /// <summary>Die seit dem Lesen geänderten Eigenschaften.</summary>
        private readonly HashSet<string> _geaendert = new HashSet<string>();
        private CSObjectDataState _dataState = CSObjectDataState.New;
        #endregion

        /// <summary>Wird nach dem Ändern einer Eigenschaft mit CSPropertyChangedEventArgs ausgelöst.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Zustand
        internal CSSchema Schema => CSSchema.Get(GetType());

        internal CSObjectDataState DataState => _dataState;

        internal void SetDataState(CSObjectDataState dataState)
        {
            _dataState = dataState;
        }

        /// <summary>Gibt an ob das Objekt noch nicht gespeichert ist.</summary>
        public bool IsNew => _dataState == CSObjectDataState.New;

        /// <summary>Gibt an ob Eigenschaften seit dem Lesen oder Speichern geändert sind.</summary>
        public bool IsDirty => _geaendert.Count > 0;

        /// <summary>Gibt an ob die Zeile gelöscht ist.</summary>
        public bool IsDeleted => _dataState == CSObjectDataState.Deleted;

        /// <summary>Gibt an ob das nächste Save die Zeile löscht.</summary>
        public bool IsMarkedForDelete => _dataState == CSObjectDataState.MarkedForDelete;

        /// <summary>Gibt an ob eine Liste der Relationen neue oder geänderte Objekte enthält.</summary>
        public bool HasDirtyList
        {
            get
            {
                return Schema.Fields.Where(f => f.Relation != null).Select(f => GetField(f.Name)).OfType<CSList>()
                    .Any(liste => liste.Any(o => o.IsNew || o.IsDirty));
            }
        }

        /// <summary>Gibt an ob die Eigenschaft seit dem Lesen oder Speichern geändert ist.</summary>
        public bool IsPropertyDirty(string propertyName)
        {
            return _geaendert.Contains(propertyName);
        }

        /// <summary>Markiert die Eigenschaft als geändert, so dass Save sie schreibt.</summary>
        public void SetPropertyDirty(string propertyName)
        {
            _geaendert.Add(propertyName);
        }

        /// <summary>Das nächste Save löscht das Objekt.</summary>
        public void MarkForDelete()
        {
            _dataState = CSObjectDataState.MarkedForDelete;
        }
        #endregion

        #region Werte
        /// <summary>Liest den Wert einer Eigenschaft.</summary>
        protected TValue _G<TValue>(string name)
        {
            object wert = GetField(name);
            return wert == null ? default(TValue) : (TValue)wert;
        }

        /// <summary>Setzt den Wert einer Eigenschaft, wenn er sich ändert und kein Handler das Schreiben abbricht.</summary>
        protected void _S(string name, object value)
        {
            object alt = GetField(name);
            if (Equals(alt, value) || !OnFieldChanging(name, alt, value)) return;

            SetField(name, value);
        }

        /// <summary>Gibt den Wert einer Eigenschaft zurück (null wenn er nie gesetzt wurde).</summary>
        protected object GetField(string name)
        {
            _werte.TryGetValue(name, out object wert);
            return wert;
        }

        /// <summary>Schreibt den Wert einer Eigenschaft ohne Rückfrage und meldet die Änderung.</summary>
        protected void SetField(string name, object value)
        {
            object alt = GetField(name);
            _werte[name] = value;

            // Ein Wert gleich dem gespeicherten gilt wieder als unverändert.
            if (_gespeichert.TryGetValue(name, out object gespeichert) && Equals(gespeichert, value))
                _geaendert.Remove(name);
            else
                _geaendert.Add(name);

            PropertyChanged?.Invoke(this, new CSPropertyChangedEventArgs(name, alt, value));
        }
        #endregion

        #region Ereignisse
        /// <summary>Vor dem Setzen eines Werts; false bricht das Setzen ab.</summary>
        internal abstract bool OnFieldChanging(string name, object oldValue, object newValue);
        /// <summary>Vor dem Schreiben; false bricht das Schreiben ab.</summary>
        internal abstract bool OnWriting();
        /// <summary>Vor dem Löschen; false bricht das Löschen ab.</summary>
        internal abstract bool OnDeleting();
        /// <summary>Nach dem Schreiben.</summary>
        internal abstract void OnSaved(bool oldIsDirty);
        #endregion

        #region Speichern
        /// <summary>Legt die Zeile an, ändert sie oder löscht sie (nach MarkForDelete).</summary>
        /// <returns>false wenn das Objekt gelöscht ist oder ein Handler das Schreiben abbricht.</returns>
        public bool Save()
        {
            if (IsMarkedForDelete) return Delete();
            if (IsDeleted) return false;
            if (!IsNew && !IsDirty) return true;
            if (!OnWriting()) return false;

            bool oldIsDirty = IsDirty;
            CSSchema schema = Schema;
            if (IsNew)
                Insert(schema);
            else
                Update(schema);

            OnSaved(oldIsDirty);
            return true;
        }

        private void Insert(CSSchema schema)
        {
            CSSchemaField key = schema.KeyField;
            if (key.ClientGenerated && GetField(key.Name) == null && key.FieldType == typeof(Guid))
                _werte[key.Name] = Guid.NewGuid();

            var felder = schema.Columns.Where(f => _werte.ContainsKey(f.Name)).ToList();
            var parameter = new CSParameterCollection();
            for (int i = 0; i < felder.Count; i++)
                parameter.Add("@p" + i, schema.ToDb(felder[i], _werte[felder[i].Name]));

            string tabelle = schema.Provider.QuoteName(schema.TableName);
            if (felder.Count == 0)
                schema.Provider.ExecuteNonQuery("INSERT INTO " + tabelle + " DEFAULT VALUES");
            else
                schema.Provider.ExecuteNonQuery("INSERT INTO " + tabelle + " (" + string.Join(", ", felder.Select(f => schema.Provider.QuoteName(f.ColumnName)))
                    + ") VALUES (" + string.Join(", ", felder.Select((f, i) => "@p" + i)) + ")", parameter);

            // Ein von der Datenbank vergebener Schlüssel
            if (GetField(key.Name) == null)
                _werte[key.Name] = key.FromDb(schema.Provider.GetLastIdentity());

            // Die Standardwerte der Datenbank mitlesen
            Load(schema, GetField(key.Name));
        }

        private void Update(CSSchema schema)
        {
            var felder = schema.Columns.Where(f => _geaendert.Contains(f.Name)).ToList();
            if (felder.Count > 0)
            {
                var parameter = new CSParameterCollection();
                for (int i = 0; i < felder.Count; i++)
                    parameter.Add("@p" + i, schema.ToDb(felder[i], _werte[felder[i].Name]));
                parameter.Add("@key", schema.ToDb(schema.KeyField, StoredKey(schema)));

                schema.Provider.ExecuteNonQuery("UPDATE " + schema.Provider.QuoteName(schema.TableName) + " SET "
                    + string.Join(", ", felder.Select((f, i) => schema.Provider.QuoteName(f.ColumnName) + " = @p" + i))
                    + " WHERE " + schema.Provider.QuoteName(schema.KeyField.ColumnName) + " = @key", parameter);
            }

            _gespeichert = new Dictionary<string, object>(_werte);
            _geaendert.Clear();
            _dataState = CSObjectDataState.Loaded;
        }

        /// <summary>Löscht die Zeile.</summary>
        /// <returns>false wenn ein Handler das Löschen abbricht.</returns>
        public bool Delete()
        {
            if (!OnDeleting()) return false;

            if (!IsNew)
            {
                CSSchema schema = Schema;
                schema.Provider.ExecuteNonQuery("DELETE FROM " + schema.Provider.QuoteName(schema.TableName) + " WHERE "
                    + schema.Provider.QuoteName(schema.KeyField.ColumnName) + " = @key",
                    new CSParameterCollection("@key", schema.ToDb(schema.KeyField, StoredKey(schema))));
            }

            _dataState = CSObjectDataState.Deleted;
            return true;
        }

        /// <summary>Liest die Zeile neu und verwirft ungespeicherte Änderungen.</summary>
        public void Reload()
        {
            if (IsNew) return;

            CSSchema schema = Schema;
            if (!Load(schema, StoredKey(schema)))
                throw new CSException("Die Zeile ist in der Tabelle " + schema.TableName + " nicht mehr vorhanden!");
        }
        #endregion

        #region Lesen
        /// <summary>Der Schlüssel wie zuletzt gelesen (eine Änderung des Schlüssels trifft so noch die alte Zeile).</summary>
        private object StoredKey(CSSchema schema)
        {
            return _gespeichert.TryGetValue(schema.KeyField.Name, out object key) ? key : GetField(schema.KeyField.Name);
        }

        /// <summary>Liest die Zeile mit dem Schlüssel; false wenn es sie nicht gibt.</summary>
        internal bool Load(CSSchema schema, object key)
        {
            var provider = schema.Provider;
            var zeilen = provider.ReadRows("SELECT " + string.Join(", ", schema.Columns.Select(f => provider.QuoteName(f.ColumnName)))
                + " FROM " + provider.QuoteName(schema.TableName) + " WHERE " + provider.QuoteName(schema.KeyField.ColumnName) + " = @key",
                new CSParameterCollection("@key", schema.ToDb(schema.KeyField, key)));
            if (zeilen.Count == 0) return false;

            for (int i = 0; i < schema.Columns.Count; i++)
                _werte[schema.Columns[i].Name] = schema.Columns[i].FromDb(zeilen[0][i]);

            _gespeichert = new Dictionary<string, object>(_werte);
            _geaendert.Clear();
            _dataState = CSObjectDataState.Loaded;
            return true;
        }

        #endregion
    }
}
