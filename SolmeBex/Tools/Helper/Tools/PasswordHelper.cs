using System;
using System.Linq;
using System.Security.Cryptography;

namespace SolmeBex.Tools.Helper.Tools
{
    /// <summary>
    /// Erzeugt zufällige Passwörter
    /// </summary>
    public static class PasswordHelper
    {
        private const string AlphaNumericChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Erzeugt ein Passwort der angegebenen Länge aus Buchstaben und Ziffern.
        /// </summary>
        public static string GeneratePassword(int length) => GeneratePassword(length, null, null);

        /// <summary>
        /// Erzeugt ein Passwort aus Buchstaben, Ziffern und den erlaubten Sonderzeichen.
        /// </summary>
        public static string GeneratePassword(int length, string allowedNonAlphaNumericChars) => GeneratePassword(length, allowedNonAlphaNumericChars, null);

        /// <summary>
        /// Erzeugt ein Passwort aus Buchstaben, Ziffern und den erlaubten Sonderzeichen, ohne die nicht
        /// erlaubten Zeichen (z.B. "0O1l" gegen Verwechslungen).
        /// </summary>
        public static string GeneratePassword(int length, string allowedNonAlphaNumericChars, string notAllowedChars)
        {
            char[] chars = (AlphaNumericChars + allowedNonAlphaNumericChars)
                .Where(c => notAllowedChars == null || !notAllowedChars.Contains(c))
                .Distinct()
                .ToArray();
            return new string(Enumerable.Range(0, length).Select(i => chars[RandomNumberGenerator.GetInt32(chars.Length)]).ToArray());
        }
    }
}
