/*
 * Static string helpers: an exact-key lookup from vehicle registration codes to two-letter region
 * codes, a Code 128 encoder that turns text into the character sequence a barcode font draws, a
 * line splitter that can honour newlines and word boundaries, and a URL normaliser.
 * ToBarcode_Code128 and CheckEndingPoint work as a pair: the encoder asks CheckEndingPoint whether
 * a run of digits starts at the current position to choose between one char per symbol and two
 * digits per symbol. The password methods only forward to PasswordHelper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolmeBex.Tools.Helper.Extensions;
using SolmeBex.Tools.Helper.Tools;

namespace SolmeBex.Tools.Helper.DataTypes.Strings
{
    /// <summary>
    /// Klasse welche Methoden und Funktionen für Stringverarbeitung beherbergt
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Findet den <see cref="System.Globalization.RegionInfo.TwoLetterISORegionName">TwoLetterISORegionName</see> zum angegebenen Kfz-Kennzeichen (nicht die Stadt!)
        /// <para/>
        /// Quelle:
        /// <para/>
        /// http://svn.openlayers.org/sandbox/pgiraud/OpenLayers/tests/ISOCountryCodes.js
        /// </summary>
        public static string GetISOCountryCodeFromKfzCode(string kfzCode)
        {
            // Matching is exact and case-sensitive with no trimming, so "d" or " D" finds nothing;
            // any unlisted key, and null as well, falls to default and returns null. The map is
            // many-to-one, so a result cannot be turned back into a single key.
            switch (kfzCode)
            {
                case "A":
                    return "AT";
                case "AFG":
                    return "AF";
                case "AG":
                    return "AG";
                case "AL":
                    return "AL";
                case "AND":
                    return "AD";
                case "ANG":
                    return "AO";
                case "ARM":
                    return "AM";
                case "ARU":
                    return "AW";
                case "AUS":
                    return "AU";
                case "AUT":
                    return "PS";
                case "AX":
                    return "AX";
                case "AXA":
                    return "AI";
                case "AZ":
                    return "AZ";
                case "B":
                    return "BE";
                case "BD":
                    return "BD";
                case "BDS":
                    return "BB";
                case "BF":
                    return "BF";
                case "BG":
                    return "BG";
                case "BHT":
                    return "BT";
                case "BIH":
                    return "BA";
                case "BJ":
                    return "BJ";
                case "BOL":
                    return "BO";
                case "BR":
                    return "BR";
                case "BRN":
                    return "BH";
                case "BRU":
                    return "BN";
                case "BS":
                    return "BS";
                case "BW":
                    return "BW";
                case "BY":
                    return "BY";
                case "BZ":
                    return "BZ";
                case "C":
                    return "CU";
                case "CAM":
                    return "CM";
                case "CDN":
                    return "CA";
                case "CGO":
                    return "CD";
                case "CH":
                    return "CH";
                case "CHN":
                    return "CN";
                case "CI":
                    return "CI";
                case "CL":
                    return "LK";
                case "CO":
                    return "CO";
                case "COM":
                    return "KM";
                case "CR":
                    return "CR";
                case "CV":
                    return "CV";
                case "CY":
                    return "CY";
                case "CZ":
                    return "CZ";
                case "D":
                    return "DE";
                case "DJI":
                    return "DJ";
                case "DK":
                    return "DK";
                case "DOM":
                    return "DO";
                case "DZ":
                    return "DZ";
                case "E":
                    return "ES";
                case "EAK":
                    return "KE";
                case "EAT":
                    return "TZ";
                case "EAU":
                    return "UG";
                case "EC":
                    return "EC";
                case "ER":
                    return "ER";
                case "ES":
                    return "SV";
                case "EST":
                    return "EE";
                case "ET":
                    return "EG";
                case "ETH":
                    return "ET";
                case "F":
                    return "FR";
                case "FIN":
                    return "FI";
                case "FJI":
                    return "FJ";
                case "FL":
                    return "LI";
                case "FO":
                    return "FO";
                case "FSM":
                    return "FM";
                case "G":
                    return "GA";
                // GB and GBM give the same result.
                case "GB":
                    return "GB";
                case "GBA":
                    return "";
                case "GBG":
                    return "GG";
                case "GBJ":
                    return "JE";
                case "GBM":
                    return "GB";
                case "GBZ":
                    return "GI";
                // This key holds a plus sign and spaces and matches only this exact text; GCA or
                // GT on their own return null.
                case "GCA + GT":
                    return "GT";
                case "GE":
                    return "GE";
                case "GH":
                    return "GH";
                case "GQ":
                    return "GQ";
                case "GR":
                    return "GR";
                case "GUB":
                    return "GW";
                case "GUI":
                    return "GN";
                case "GUY":
                    return "GY";
                case "H":
                    return "HU";
                case "HK":
                    return "HK";
                case "HN":
                    return "HN";
                case "HR":
                    return "HR";
                case "I":
                    return "IT";
                case "IL":
                    return "IL";
                case "IND":
                    return "IN";
                case "IR":
                    return "IR";
                case "IRL":
                    return "IE";
                case "IRQ":
                    return "IQ";
                case "IS":
                    return "IS";
                case "J":
                    return "JP";
                case "JA":
                    return "JM";
                case "JOR":
                    return "JO";
                case "K":
                    return "KH";
                case "KAN":
                    return "KN";
                case "KIR":
                    return "KI";
                case "KN":
                    return "GL";
                case "KP":
                    return "KP";
                case "KS":
                    return "KG";
                case "KSA":
                    return "SA";
                case "KWT":
                    return "KW";
                case "KZ":
                    return "KZ";
                case "L":
                    return "LU";
                case "LAO":
                    return "LA";
                case "LAR":
                    return "LY";
                case "LB":
                    return "LR";
                case "LS":
                    return "LS";
                case "LT":
                    return "LT";
                case "LV":
                    return "LV";
                case "M":
                    return "MT";
                case "MA":
                    return "MA";
                case "MAL":
                    return "MY";
                case "MC":
                    return "MC";
                case "MD":
                    return "MD";
                case "MEX":
                    return "MX";
                case "MGL":
                    return "MN";
                case "MH":
                    return "MH";
                case "MK":
                    return "MK";
                case "MNE":
                    return "ME";
                case "MOC":
                    return "MZ";
                case "MS":
                    return "MU";
                case "MV":
                    return "MV";
                case "MW":
                    return "MW";
                case "MYA":
                    return "MM";
                case "N":
                    return "NO";
                case "NA":
                    return "AN";
                case "NAM":
                    return "NA";
                case "NAU":
                    return "NR";
                case "NCL":
                    return "NC";
                case "NEP":
                    return "NP";
                case "NGR":
                    return "NG";
                case "NI":
                    return "";
                case "NIC":
                    return "NI";
                case "NL":
                    return "NL";
                case "NZ":
                    return "NZ";
                case "OM":
                    return "OM";
                case "P":
                    return "PT";
                case "PA":
                    return "PA";
                case "PAL":
                    return "PW";
                case "PE":
                    return "PE";
                case "PK":
                    return "PK";
                case "PL":
                    return "PL";
                case "PNG":
                    return "PG";
                case "PRI":
                    return "PR";
                case "PY":
                    return "PY";
                case "Q":
                    return "QA";
                case "RA":
                    return "AR";
                case "RB":
                    return "BW";
                case "RC":
                    return "CN";
                case "RCA":
                    return "CF";
                case "RCB":
                    return "CG";
                case "RCH":
                    return "CL";
                case "RG":
                    return "GN";
                case "RH":
                    return "HT";
                case "RI":
                    return "ID";
                case "RIM":
                    return "MR";
                case "RKS":
                    return "XK";
                case "RL":
                    return "LB";
                case "RM":
                    return "MG";
                case "RMM":
                    return "ML";
                case "RN":
                    return "NE";
                // RO and RUM both give RO.
                case "RO":
                    return "RO";
                case "ROK":
                    return "KR";
                case "RUM":
                    return "RO";
                case "ROU":
                    return "UY";
                case "RP":
                    return "PH";
                case "RS":
                    return "RS";
                case "RSM":
                    return "SM";
                case "RT":
                    return "TG";
                case "RU":
                    return "BI";
                case "RUS":
                    return "RU";
                case "RWA":
                    return "RW";
                case "S":
                    return "SE";
                case "SD":
                    return "SZ";
                case "SGP":
                    return "SG";
                case "SK":
                    return "SK";
                case "SLE":
                    return "SL";
                case "SLO":
                    return "SI";
                case "SME":
                    return "SR";
                // The dots are part of the key; SMOM without dots returns null.
                case "S.M.O.M.":
                    return "MT";
                case "SN":
                    return "SN";
                case "SO":
                    return "SO";
                case "SOL":
                    return "SB";
                case "SRB":
                    return "RS";
                case "SSD":
                    return "SS";
                case "STP":
                    return "ST";
                case "SUD":
                    return "SD";
                case "SY":
                    return "SC";
                case "SYR":
                    return "SY";
                case "T":
                    return "TH";
                case "TD":
                    return "TD";
                case "TG":
                    return "TG";
                case "TJ":
                    return "TJ";
                case "TL":
                    return "TL";
                case "TM":
                    return "TM";
                case "TN":
                    return "TN";
                case "TON":
                    return "TO";
                case "TR":
                    return "TR";
                case "TT":
                    return "TT";
                case "TUV":
                    return "TV";
                case "UA":
                    return "UA";
                case "UAE":
                    return "AE";
                case "USA":
                    return "US";
                case "UZ":
                    return "UZ";
                case "V":
                    return "VA";
                case "VAN":
                    return "VU";
                case "VN":
                    return "VN";
                case "WAG":
                    return "GM";
                case "WAL":
                    return "SL";
                case "WB":
                    return "PS";
                case "WD":
                    return "DM";
                case "WG":
                    return "GD";
                case "WL":
                    return "LC";
                case "WS":
                    return "WS";
                case "WSA":
                    return "EH";
                case "WV":
                    return "VC";
                case "YEM":
                    return "YE";
                case "YV":
                    return "VE";
                case "Z":
                    return "ZM";
                case "ZA":
                    return "ZA";
                case "ZW":
                    return "ZW";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Liefert einen String zurück, welcher direkt als BarCode gezeichnet werden kan (_barcodes.ttf).
        /// </summary>
        public static string ToBarcode_Code128(string text)
        {
            // Null or empty text gives null, not an empty barcode.
            if (string.IsNullOrEmpty(text))
                return null;

            // Check for true ascii code
            foreach (var c in text)
            {
                // Every char must lie in 32..126 or be 203; any other character makes the whole
                // result null rather than being skipped.
                int z = c;
                if (z < 32 || z > 126)
                {
                    // 203 passes the check and is written as is in single-char mode; in the
                    // checksum it counts as 203 − 105 = 98.
                    if (z == 203) // Ë
                        continue;
                    return null;
                }
            }

            // Get the finale Code
            string barcode = "";
            // Encoding starts in single-char mode; isTableB tracks the mode, and i is a 1-based
            // position into text.
            bool isTableB = true;

            // The loop has no increment of its own: each pass advances i by 2 for a digit pair or
            // by 1 for a single char, and one pass can switch mode and still write a symbol.
            for (int i = 1; i <= text.Length;)
            {
                if (isTableB)
                {
                    // Switching into pair mode needs 4 digits at the very start or when exactly
                    // the last 4 chars remain (i + 3 == length), and 6 digits anywhere else. For
                    // example "1234AB" opens with 4 digits, so it starts in pair mode and encodes
                    // as Ò , B Í A B.
                    int tableCheck = CheckEndingPoint((i == 1 || i + 3 == text.Length) ? 4 : 6, i, text);
                    if (tableCheck < 0)
                    {
                        // At i == 1 the switch is the start symbol for pair mode; later it is the
                        // mode-change symbol written mid-text.
                        if (i == 1)
                        {
                            barcode += "Ò";
                        }
                        else
                        {
                            barcode += "Ì";
                        }

                        isTableB = false;
                    }
                    else
                    {
                        // A text that does not open with a long enough digit run gets the
                        // single-char start symbol Ñ.
                        if (i == 1)
                            barcode += "Ñ";
                    }
                }

                if (!isTableB)
                {
                    // In pair mode the next two chars must both be digits; a single trailing digit
                    // fails this test and is written back in single-char mode.
                    int tableCheck = CheckEndingPoint(2, i, text);
                    if (tableCheck < 0)
                    {
                        int digitPair = Convert.ToInt32(text.Substring(i - 1, 2));
                        // Pairs 0 to 94 map to chars 32 to 126 and 95 to 99 to chars 200 to 204;
                        // "12" becomes char 44 (',') and "34" char 66 ('B').
                        digitPair = digitPair < 95 ? digitPair + 32 : digitPair + 105;
                        barcode += ((char)digitPair).ToString();

                        i += 2;
                    }
                    else
                    {
                        // The mode-change symbol is written, and the current char then falls
                        // through to the single-char step in the same pass.
                        barcode += "Í";
                        isTableB = true;
                    }
                }

                if (isTableB)
                {
                    // In single-char mode each char is written as itself.
                    barcode += text[i - 1].ToString();
                    i++;
                }
            }

            // Calculate the CheckSum
            int checkSum = 0;
            // The checksum reads the finished symbols, start symbol included; a char below 127
            // maps back by −32, any other by −105.
            for (int i = 1; i <= barcode.Length; i++)
            {
                int symbolValue = barcode[i - 1];

                // Ascii to Table128-ID
                symbolValue = symbolValue < 127 ? symbolValue - 32 : symbolValue - 105;

                // The first symbol gets weight 1 and the symbol at position i weight i − 1, all
                // modulo 103. For "AB" the symbols are Ñ (209 → 104), A (33) and B (34): 104 % 103
                // = 1, then 1 + 33 = 34, then 34 + 2·34 = 102.
                if (i == 1)
                    checkSum = symbolValue;
                checkSum = (checkSum + ((i - 1) * symbolValue)) % 103;
            }

            // Table128-ID to Ascii
            checkSum = checkSum < 95 ? checkSum + 32 : checkSum + 105;

            // The checksum is mapped back like a digit pair, so 102 becomes char 207, and the
            // closing Ó follows; "AB" thus encodes as Ñ, A, B, char 207, Ó.
            barcode += ((char)checkSum).ToString();
            barcode += "Ó";

            return barcode;
        }

        /// <summary>
        /// Returns a negative value only when the n chars starting at 1-based index are all digits;
        /// otherwise it returns n − 1 when too few chars remain, or the 0-based offset of the last
        /// non-digit inside the run.
        /// </summary>
        private static int CheckEndingPoint(int tableCheck, int index, string text)
        {
            tableCheck--;

            // When the run would pass the end of text, the scan is skipped and n − 1 comes back.
            if (index + tableCheck <= text.Length)
                while (tableCheck >= 0)
                {
                    // The run is checked from its last char backwards, and a run of digits only
                    // ends at −1. With n 4 and index 1, "1234AB" checks '4', '3', '2', '1' and
                    // returns −1, while "12A4" stops at 'A' and returns 2.
                    if (text[index + tableCheck - 1] >= '0' && text[index + tableCheck - 1] <= '9')
                    {
                        tableCheck--;
                        continue;
                    }

                    break;
                }

            return tableCheck;
        }

        /// <summary>
        /// Teilt Text hinter ein spezfischen anzahl von Zeichen um.
        /// </summary>
        public static List<string> SplitNachZeilenlaenge(string text, int laenge, bool zeilenumbruecheBeachten = true, bool ganzeWoerter = false, bool leereZeilenEntfernen = false)
        {
            var liste = new List<string>();
            string s = text;

            // \r\n and a lone \r both become \n; \r\n has to be replaced first, or it would turn
            // into two line breaks.
            s = s.Replace("\r\n", "\n");
            s = s.Replace("\r", "\n");

            // When newlines are not honoured they become spaces, and the text is split by length
            // alone.
            if (!zeilenumbruecheBeachten)
                s = s.Replace("\n", " ");

            // The do loop runs at least once, so an empty text still yields one entry when
            // leereZeilenEntfernen is off.
            do
            {
                int lineLength = laenge;
                var line = s.Truncate(lineLength);
                // complete means the cut needs no word handling: the rest fits, or the char just
                // after the cut is a space or newline. For "ab cd ef" and laenge 4 the char at
                // index 4 is 'd', so it is false.
                bool complete = s.Length <= lineLength || s.Length > lineLength && (s[lineLength] == ' ' || s[lineLength] == '\n');

                // Zeilenumbruch beachten
                if (zeilenumbruecheBeachten)
                {
                    // Only a newline inside the cut counts; one just past it is handled by the
                    // next pass.
                    int pos = line.IndexOf('\n');
                    if (pos == -1)
                    {
                    }
                    else if (pos == 0)
                    {
                        // A leading newline is consumed alone and gives an empty line, so a blank
                        // line in the text shows up as an empty entry.
                        lineLength = 1;
                        line = string.Empty;
                    }
                    else
                    {
                        // The line ends before the newline, and the newline is consumed together
                        // with it.
                        lineLength = pos + 1;
                        line = s.Truncate(lineLength);
                        line = line.Replace("\n", string.Empty);
                        complete = true;
                    }
                }

                // Ganzes Wort
                if (ganzeWoerter)
                {
                    int posWord = line.LastIndexOf(' ');
                    // Word wrapping applies only when the cut falls inside a word and the cut
                    // holds a space; a single word longer than laenge is still cut hard.
                    if (posWord == -1 || complete)
                    {
                    }
                    else
                    {
                        // The cut moves to just after the last space, so that space stays at the
                        // line's end unless the trim below runs; for "ab cd ef" and laenge 4,
                        // lineLength becomes 3 and the rest starts at "cd ef".
                        lineLength = posWord + 1;
                        line = s.Truncate(lineLength);

                        if (leereZeilenEntfernen)
                        {
                            // Trimming is tied to leereZeilenEntfernen and only happens on a
                            // word-wrapped line.
                            line = line.Trim(' ');
                        }
                    }
                }

                // Rest vom Text
                if (s.Length > lineLength)
                    s = s.Substring(lineLength);
                else
                    s = string.Empty;

                // Leere Zeilen entfernen
                if (leereZeilenEntfernen && string.IsNullOrWhiteSpace(line))
                {
                    // skip
                }
                else
                    liste.Add(line);
            } while (s.Length > 0);

            return liste;
        }

        #region Passwort-Methoden

        /// <inheritdoc cref="PasswordHelper.GeneratePassword"/>
        [Obsolete("PasswordHelper.GeneratePassword() verwenden")]
        public static string GenerierePasswort(int length) => PasswordHelper.GeneratePassword(length);

        /// <inheritdoc cref="PasswordHelper.GeneratePassword(int, string)"/>
        [Obsolete("PasswordHelper.GeneratePassword() verwenden")]
        public static string GenerierePasswort(int length, string allowedNonAlphaNumericChars) => PasswordHelper.GeneratePassword(length, allowedNonAlphaNumericChars);

        /// <inheritdoc cref="PasswordHelper.GeneratePassword(int, string, string)"/>
        [Obsolete("PasswordHelper.GeneratePassword() verwenden")]
        public static string GenerierePasswort(int length, string allowedNonAlphaNumericChars, string notAllowedChars) => PasswordHelper.GeneratePassword(length, allowedNonAlphaNumericChars, notAllowedChars);

        #endregion Passwort-Methoden

        public static string ParseUrl(string url)
        {
            // Null and empty input come back unchanged.
            if (!string.IsNullOrEmpty(url))
            {
                url = url.Trim(' ');
                if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://"))
                    url = "http://" + url;

                if (url.EndsWith("/"))
                    url = url.Substring(0, url.Length - 1);
            }

            return url;
        }
    }
}
