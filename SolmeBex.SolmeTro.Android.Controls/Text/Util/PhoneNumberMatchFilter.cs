/*
 * Accepts a link match only when the matched text starts with "+" or "00", the international
 * dialling prefixes.
 */
using Android.Text.Util;
using Java.Lang;

namespace SolmeBex.SolmeTro.Android.Controls.Text.Util
{
    public class PhoneNumberMatchFilter : Java.Lang.Object, Linkify.IMatchFilter
    {
        public bool AcceptMatch(ICharSequence s, int start, int end)
        {
            var text = s?.SubSequence(start, end);
            return text!.StartsWith("+") || text!.StartsWith("00");
        }
    }
}
