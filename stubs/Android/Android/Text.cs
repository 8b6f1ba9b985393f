// Stands in for Android: Android.Text (text change events) and Android.Text.Util.Linkify's match filter.
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }

        public int Start { get; }

        public int BeforeCount { get; }

        public int AfterCount { get; }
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
