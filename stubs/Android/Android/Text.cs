// Stands in for Android: Android.Text (text change events) and Android.Text.Util.Linkify's match filter.
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text)
        {
            Text = text;
        }

        public IEnumerable<char> Text { get; }
    }
}

namespace Android.Text.Util
{
    public class Linkify : Java.Lang.Object
    {
        public interface IMatchFilter
        {
            bool AcceptMatch(ICharSequence s, int start, int end);
        }
    }
}
