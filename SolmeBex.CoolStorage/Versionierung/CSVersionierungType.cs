using System;

namespace SolmeBex.CoolStorage.Versionierung
{
    public enum CSVersionAktion
    {
        /// <summary>
        /// Etwas wird neu angelegt.
        /// </summary>
        Create,
        /// <summary>
        /// Etwas wird geändert.
        /// </summary>
        Alter,
        /// <summary>
        /// Etwas wird umbenannt.
        /// </summary>
        Rename,
        /// <summary>
        /// Etwas wird gelöscht.
        /// </summary>
        Drop
    }

    /// <summary>
    /// Die Datentypen für eine Versionierung.
    /// </summary>
    public enum CSVersionDataType
    {
        /// <summary>
        /// The default value of 0; GetVersionColumns reads it as "no type given" and then uses the
        /// CLR type.
        /// </summary>
        Undefined,

        /// <summary>
        /// Ein Bool.
        /// </summary>
        Bool,
        /// <summary>
        /// Eine Guid.
        /// </summary>
        Guid,

        /// <summary>
        /// Ein Zeichen.
        /// </summary>
        /// <remarks>
        /// Die Speichergröße ist 1 Byte, bis 255 Zeichen von Strings in fester Länge ohne Nulloption
        /// </remarks>
        Char,
        /// <summary>
        /// Ein Unicode Zeichen.
        /// </summary>
        /// <remarks>
        /// Unicode Strings in fester Länge
        /// </remarks>
        NChar,


        /// <summary>
        /// Ein Textfeld.
        /// </summary>
        /// <remarks>
        /// (nicht Unicode) variable Länge bis 2^31-1 (2.147.483.647) Zeichen des nicht Unicode Textfeld
        /// </remarks>
        Text,
        /// <summary>
        /// Ein Unicode Textfeld.
        /// </summary>
        /// <remarks>
        /// variable Länge bis 2^30-1 (1.073.741.823) Zeichen des Unicode Textfeld
        /// </remarks>
        NText,


        /// <summary>
        /// Ein Textfeld.
        /// </summary>
        /// <remarks>
        /// (nicht Unicode) variable Länge bis 8.000 Zeichen
        /// </remarks>
        Varchar,
        /// <summary>
        /// Ein Unicode Textfeld.
        /// </summary>
        /// <remarks>
        /// variable Länge bis 4.000 Zeichen
        /// </remarks>
        NVarchar,


        /// <summary>
        /// Ein Binärfeld.
        /// </summary>
        /// <remarks>
        /// binäre Daten einer variablen Länge von 0 bis 8.000.
        /// </remarks>
        VarBinary,
        /// <summary>
        /// Ein Binärfeld.
        /// </summary>
        /// <remarks>
        /// binäre Daten einer variablen Länge von 0 bis 2^31-1 (2.147.483.647).
        /// </remarks>
        IMAGE,


        /// <summary>
        /// Ein Ganzzahligesfeld.
        /// </summary>
        /// <remarks>
        /// SQL Server speichert diese Werte mit bis zu 8 Byte.
        /// </remarks>
        Int64,
        /// <summary>
        /// Ein Ganzzahligesfeld.
        /// </summary>
        /// <remarks>
        /// Ganze Zahlen von -2^31-1 (-2.147.483,648) bis 2^31-1 (2.147.483.647). Die Speichergröße sind 4 Byte
        /// </remarks>
        Int32,
        /// <summary>
        /// Ein Ganzzahligesfeld.
        /// </summary>
        /// <remarks>
        /// Ganze Zahlen von -2^15-1 (-32.768) bis 2^15-1 (32.767). Die Speichergröße sind 2 Byte
        /// </remarks>
        Int16,


        /// <summary>
        /// Ein Dezimalfeld.
        /// </summary>
        /// <remarks>
        /// genaue dezimale Ganzzahlen
        /// </remarks>
        Decimal,
        /// <summary>
        /// Ein Gleitkommafeld.
        /// </summary>
        /// <remarks>
        /// 8 Byte
        /// Kann genauer sein.
        /// </remarks>
        Double,
        /// <summary>
        /// Ein Gleitkommafeld.
        /// </summary>
        /// <remarks>
        /// 4 Byte
        /// Kann genauer sein.
        /// </remarks>
        Float,


        /// <summary>
        /// Ein Datumsfeld von 1.1.1753 bis 31.12.9999.
        /// </summary>
        /// <remarks>
        /// Format von Typkonvertierungen
        /// JJJJ-MM-TT
        /// </remarks>
        DateTime,

        /// <summary>
        /// The only type the CLR mapping gives for TimeSpan.
        /// </summary>
        Time
    }
}
