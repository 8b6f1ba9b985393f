// Stands in for Android: Java.Lang of Xamarin.Android (the Java base object and char sequences).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Java.Lang
{
    /// <summary>
    /// Base of every Android object.
    /// </summary>
    public class Object
    {
        public Object()
        {
        }

        protected Object(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }
    }

    public interface ICharSequence : IEnumerable<char>
    {
        ICharSequence SubSequenceFormatted(int start, int end);
    }

    /// <summary>
    /// A Java string holding a .NET string.
    /// </summary>
    public sealed class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value ?? throw new ArgumentNullException(nameof(value));
        }

        public ICharSequence SubSequenceFormatted(int start, int end) => new String(_value.Substring(start, end - start));

        public IEnumerator<char> GetEnumerator() => _value.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => _value;
    }

    public static class ICharSequenceExtensions
    {
        public static string SubSequence(this ICharSequence self, int start, int end)
        {
            return self.SubSequenceFormatted(start, end)?.ToString();
        }
    }
}
