using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Die Zuordnung einer Klasse zu ihrer Tabelle in einer Datenbank.
    /// </summary>
    internal class CSSchema
    {
        #region Eigenschaften
        /// <summary>Die Datenbank der Tabelle.</summary>
        internal CSDataProvider Provider { get; private set; }
        /// <summary>Der Tabellenname.</summary>
        internal string TableName { get; private set; }
        /// <summary>Alle zugeordneten Eigenschaften, auch die Relationen.</summary>
        internal List<CSSchemaField> Fields { get; } = new List<CSSchemaField>();
        /// <summary>Die Eigenschaften mit einer Spalte in der Tabelle.</summary>
        internal List<CSSchemaField> Columns { get; } = new List<CSSchemaField>();
        /// <summary>Die Spalte des Primärschlüssels.</summary>
        internal CSSchemaField KeyField { get; private set; }
        #endregion

        /// <summary>Gibt das Schema der Klasse in der Datenbank ihres Kontexts zurück.</summary>
        internal static CSSchema Get(Type type)
        {
            return CSConfig.GetDB(CSConfig.GetContext(type)).GetSchema(type);
        }

        /// <summary>
        /// Wendet die Versionen der Klasse an (bei [TableVersion]) und ordnet danach die Eigenschaften den Spalten der Tabelle zu.
        /// </summary>
        internal CSSchema(CSDataProvider provider, Type type)
        {
            Provider = provider;
            TableName = CSConfig.GetTableName(type);

            if (type.IsDefined(typeof(TableVersionAttribute), true))
                provider.CheckVersion(type, TableName);

            var spalten = provider.GetTableColumns(TableName);

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Die Eigenschaften von CSObject selbst sind keine Spalten.
                if (property.DeclaringType == typeof(CSObject) || property.IsDefined(typeof(NotMappedAttribute), true))
                    continue;

                var field = new CSSchemaField(property);
                Fields.Add(field);
                if (field.Relation != null) continue;

                var spalte = spalten.FirstOrDefault(s => string.Equals(s.Name, field.ColumnName, StringComparison.OrdinalIgnoreCase));
                if (spalte.Name == null) continue;

                field.ColumnType = spalte.Type;
                field.IsKey = spalte.PrimaryKey;
                Columns.Add(field);
            }

            KeyField = Columns.FirstOrDefault(f => f.IsKey)
                ?? Columns.FirstOrDefault(f => f.Property.IsDefined(typeof(PrimaryKeyAttribute), true))
                ?? throw new CSException("Die Tabelle " + TableName + " hat keinen Primärschlüssel!");
        }

        /// <summary>Wandelt den Wert der Eigenschaft in den Wert für die Spalte.</summary>
        internal object ToDb(CSSchemaField field, object value)
        {
            if (field.NullValue != null && Equals(value, field.NullValue.NullValue))
                value = null;

            return Provider.ToDbValue(value, field.ColumnType);
        }
    }

    /// <summary>
    /// Eine zugeordnete Eigenschaft.
    /// </summary>
    internal class CSSchemaField
    {
        internal CSSchemaField(PropertyInfo property)
        {
            Property = property;
            Name = property.Name;
            ColumnName = property.GetCustomAttribute<MapToAttribute>(true)?.Name ?? property.Name;
            FieldType = property.PropertyType;
            ClientGenerated = property.IsDefined(typeof(ClientGeneratedAttribute), true);
            NullValue = property.GetCustomAttribute<NullValueAttribute>(true);

            if (typeof(CSList).IsAssignableFrom(FieldType) || typeof(CSObject).IsAssignableFrom(FieldType))
                Relation = new CSSchemaRelation();
        }

        #region Eigenschaften
        internal PropertyInfo Property { get; private set; }
        /// <summary>Der Name der Eigenschaft (der Name für _G, _S, GetField und SetField).</summary>
        internal string Name { get; private set; }
        internal string ColumnName { get; private set; }
        /// <summary>Der deklarierte Typ der Spalte in der Datenbank.</summary>
        internal string ColumnType { get; set; }
        internal Type FieldType { get; private set; }
        internal bool IsKey { get; set; }
        internal bool ClientGenerated { get; private set; }
        internal NullValueAttribute NullValue { get; private set; }
        /// <summary>Die Relation zu anderen CSObjects; null bei einer Spalte.</summary>
        internal CSSchemaRelation Relation { get; private set; }
        #endregion

        /// <summary>Wandelt den Wert der Spalte in den Typ der Eigenschaft.</summary>
        internal object FromDb(object value)
        {
            if (value == null || value is DBNull)
                value = NullValue?.NullValue;
            if (value == null)
                return null;

            Type typ = Nullable.GetUnderlyingType(FieldType) ?? FieldType;
            if (typ.IsInstanceOfType(value))
                return value;
            if (typ.IsEnum)
                return value is string text ? Enum.Parse(typ, text) : Enum.ToObject(typ, Convert.ToInt64(value));
            if (typ == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(value.ToString());
            if (typ == typeof(DateTime))
                return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (typ == typeof(TimeSpan))
                return TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);

            return Convert.ChangeType(value, typ, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Die Relation einer Eigenschaft zu anderen CSObjects.
    /// </summary>
    internal class CSSchemaRelation
    {
    }
}
