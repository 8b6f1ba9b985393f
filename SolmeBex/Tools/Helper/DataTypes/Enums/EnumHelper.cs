/*
 * Lists the members of an enum type as a list, an array or a dictionary. Every method checks,
 * directly or through the overload it calls, that the type's base type is System.Enum, and throws
 * ArgumentException otherwise, so a nullable enum or System.Enum itself is rejected. The
 * dictionaries are keyed by numeric value or by member name, and each key maps to the member name.
 */
using System;
using System.Collections.Generic;
namespace SolmeBex.Tools.Helper.DataTypes.Enums
{
    public static class EnumHelper
    {
        public static List<T> ToList<T>()
        {
            Type enumType = typeof(T);
            if (enumType.BaseType != typeof(Enum))
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
            // Enum.GetValues returns an array of T, so the cast to IEnumerable<T> succeeds.
            return new List<T>(Enum.GetValues(enumType) as IEnumerable<T>);
        }
        public static Array ToList(Type enumType)
        {
            if (enumType.BaseType != typeof(Enum))
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
            return Enum.GetValues(enumType);
        }
        public static Dictionary<Int32,String> ToDictionary<T>()
        {
            return ToDictionary<T>(false);
        }
        public static Dictionary<Int32, String> ToDictionary<T>(Boolean useResourceFile)
        {
            Type enumType = typeof(T);
            return ToDictionary(useResourceFile, enumType);
        }
        public static Dictionary<Int32, String> ToDictionary(Boolean useResourceFile, Type enumType)
        {
            if (enumType.BaseType != typeof(Enum))
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
            Dictionary<Int32, String> dictionary = new Dictionary<Int32, String>();
            // A value outside the Int32 range, possible in enums based on uint or long, makes
            // Convert.ToInt32 throw OverflowException.
            foreach(Object enumValue in Enum.GetValues(enumType))
            {
                // Converted, not unboxed, so enums based on byte, short or long work too.
                Int32 enumKey = Convert.ToInt32(enumValue);
                String enumValueString = enumValue.ToString();
                if (useResourceFile)
                {
                    object ret = null;
                    if (ret != null)
                        enumValueString = ret.ToString();
                }
                // Members that share a number, such as an alias, give one entry.
                dictionary[enumKey] = enumValueString;
            }
            return dictionary;
        }
        public static Dictionary<String, String> ToStringDictionary<T>()
        {
            Type enumType = typeof(T);
            if (enumType.BaseType != typeof(Enum))
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
            Dictionary<String, String> dictionary = new Dictionary<String, String>();
            foreach (Object enumValue in Enum.GetValues(enumType))
            {
                // Keys are member names. Aliased members return the name of their shared value, so
                // they collapse to one key, and the indexer overwrites that entry instead of
                // throwing.
                String enumKey = enumValue.ToString();
                String enumValueString = enumValue.ToString();
                object ret = null;
                if (ret != null)
                    enumValueString = ret.ToString();
                dictionary[enumKey] = enumValueString;
            }
            return dictionary;
        }
    }
}
