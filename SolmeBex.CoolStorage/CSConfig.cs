using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Hält die Datenbanken je Kontext und löst Tabellennamen und Kontexte der Klassen auf.
    /// </summary>
    public static class CSConfig
    {
        /// <summary>Der Kontext einer Klasse ohne Kontext in MapTo.</summary>
        internal const string DefaultContext = "_DEFAULT_";
        /// <summary>Der Kontext in MapTo, der den Kontext der referenzierten Klasse (erstes Typargument) übernimmt.</summary>
        internal const string ReferenceContext = "_REFERENCEOBJECT_";

        private static readonly ConcurrentDictionary<string, CSDataProvider> _datenbanken = new ConcurrentDictionary<string, CSDataProvider>();

        #region Datenbanken
        /// <summary>Setzt die Datenbank eines Kontexts.</summary>
        /// <param name="provider">Die Datenbank.</param>
        /// <param name="context">Der Kontext.</param>
        public static void SetDB(CSDataProvider provider, string context)
        {
            _datenbanken[context] = provider;
        }

        /// <summary>Gibt die Datenbank eines Kontexts zurück.</summary>
        /// <exception cref="CSException">Wenn für den Kontext keine Datenbank gesetzt ist.</exception>
        public static CSDataProvider GetDB(string context)
        {
            if (context != null && _datenbanken.TryGetValue(context, out CSDataProvider provider))
                return provider;

            throw new CSException("Für den Datenbankkontext " + context + " ist keine Datenbank gesetzt!");
        }
        #endregion

        #region Namen
        /// <summary>Gibt den Tabellennamen einer Klasse zurück (MapTo, sonst der Klassenname).</summary>
        public static string GetTableName(Type type)
        {
            MapToAttribute mapTo = type.GetCustomAttribute<MapToAttribute>(true);
            string name = mapTo?.Name ?? type.Name;

            if (type.IsDefined(typeof(TablePrefixAttribute), true))
                name = string.Format(name, GetTableName(GetReferenceType(type)));

            return name;
        }

        /// <summary>Gibt den Datenbankkontext einer Klasse zurück.</summary>
        internal static string GetContext(Type type)
        {
            string context = type.GetCustomAttribute<MapToAttribute>(true)?.Context ?? DefaultContext;

            if (context == ReferenceContext)
                return GetContext(GetReferenceType(type));

            return context;
        }

        /// <summary>Die referenzierte Klasse ist das erste Typargument der Klasse oder ihrer generischen Basis.</summary>
        private static Type GetReferenceType(Type type)
        {
            Type generisch = type;
            while (generisch != null && !generisch.IsGenericType)
                generisch = generisch.BaseType;

            if (generisch == null)
                throw new CSException("Die Klasse " + type.Name + " hat kein Typargument für die referenzierte Klasse!");

            return generisch.GetGenericArguments()[0];
        }
        #endregion
    }
}
