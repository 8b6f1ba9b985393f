/*
 * Two try-pattern converters turn a string into a value: one for a runtime Type, returned as
 * object, and one for a generic T.
 */
using System;

namespace SolmeBex.CoolStorage.Core
{
    public interface IStringConverter
    {
        bool TryConvert(string s, Type targetType, out object value);
    }

    public interface IStringConverter<T>
    {
        bool TryConvert(string s, out T value);
    }
}
