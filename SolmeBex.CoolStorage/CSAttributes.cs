using System;
using SolmeBex.CoolStorage.Versionierung;

namespace SolmeBex.CoolStorage
{
    #region MapTo
    /// <summary>
    /// Ordnet eine Klasse einer Tabelle (und einem Datenbankkontext) oder eine Eigenschaft einer Spalte zu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class MapToAttribute : Attribute
    {
        /// <summary>Ordnet der Tabelle im angegebenen Datenbankkontext zu.</summary>
        /// <param name="name">Der Tabellenname.</param>
        /// <param name="context">Der Datenbankkontext aus CSConfig.SetDB.</param>
        public MapToAttribute(string name, string context)
        {
            Name = name;
            Context = context;
        }
        /// <summary>Der Tabellen- bzw. Spaltenname.</summary>
        public string Name { get; private set; }
        /// <summary>Der Datenbankkontext; null ist der Standardkontext.</summary>
        public string Context { get; private set; }
    }
    #endregion

    #region Klassen-Attribute
    /// <summary>
    /// Die Tabelle wird über die statische Methode CheckVersion(CSVersionNumber) der Klasse versioniert.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class TableVersionAttribute : Attribute
    {
    }

    /// <summary>
    /// Der Tabellenname aus MapTo enthält {0}, das durch den Tabellennamen des ersten generischen Typarguments ersetzt wird.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class TablePrefixAttribute : Attribute
    {
    }
    #endregion

    #region Eigenschaften-Attribute
    /// <summary>
    /// Der Schlüssel wird beim Anlegen vom Client erzeugt (eine neue Guid).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class ClientGeneratedAttribute : Attribute
    {
    }

    /// <summary>
    /// Die Eigenschaft wird keiner Spalte zugeordnet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class NotMappedAttribute : Attribute
    {
    }

    /// <summary>
    /// Die Spalte ist Teil des Primärschlüssels.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Der Wert der Spalte wird von der Datenbank hochgezählt.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class IdentityAttribute : Attribute
    {
    }

    /// <summary>
    /// Die Spalte darf NULL sein; NULL in der Datenbank entspricht dem Wert NullValue der Eigenschaft.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class NullValueAttribute : Attribute
    {
        /// <summary>Legt den Wert fest, der als NULL gespeichert wird.</summary>
        /// <param name="nullValue">Der Wert für NULL.</param>
        public NullValueAttribute(object nullValue)
        {
            NullValue = nullValue;
        }
        /// <summary>Der Wert, der als NULL gespeichert wird.</summary>
        public object NullValue { get; private set; }
    }

    /// <summary>
    /// Gibt den Datentyp der Spalte für die Versionierung an; ohne Länge bzw. Genauigkeit gelten die Standardwerte.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SqlDataTypeAttribute : Attribute
    {
        /// <summary>Nur der Datentyp.</summary>
        public SqlDataTypeAttribute(CSVersionDataType sqlType)
        {
            SqlType = sqlType;
        }
        /// <summary>Datentyp und Feldlänge.</summary>
        public SqlDataTypeAttribute(CSVersionDataType sqlType, int length) : this(sqlType)
        {
            Length = length;
        }
        /// <summary>Datentyp, Feldlänge und Genauigkeit.</summary>
        public SqlDataTypeAttribute(CSVersionDataType sqlType, int length, int precision) : this(sqlType, length)
        {
            Precision = precision;
        }
        /// <summary>Der Datentyp.</summary>
        public CSVersionDataType SqlType { get; private set; }
        /// <summary>Die Feldlänge; null wenn nicht angegeben.</summary>
        public int? Length { get; private set; }
        /// <summary>Die Genauigkeit; null wenn nicht angegeben.</summary>
        public int? Precision { get; private set; }
    }
    #endregion
}
