/*
 * Reads fixed-width fields out of a text line, each given by a 1-based start position and a
 * length, and turns them into strings, numbers or dates. The numeric readers fall back to zero
 * when the text does not parse, and the nullable and date readers fall back to null. Only
 * ReadAsString shortens a field that runs past the end of the line; the other readers pass the
 * full range to Substring, which throws in that case.
 */
using System;

namespace SolmeBex.Tools.Helper.DataTypes.DataTables
{
    public static class CsvHelper
    {
        /// <summary>
        /// Trims by default.
        /// </summary>
        public static String ReadAsString(String line, Int32 startPos, Int32 length)
        {
            return ReadAsString(line, startPos, length, true);
        }
        public static String ReadAsString(String line, Int32 startPos, Int32 length, Boolean trim)
        {
            String res;
            // Positions are 1-based, so startPos - 1 is the string index. For line "ABCDE" with
            // startPos 4 and length 5, the end of 8 passes the length of 5, so the rest, "DE", is
            // returned.
            if (startPos - 1 + length > line.Length)
            {
                res = line.Substring(startPos - 1);
            }
            else
            {
                res = line.Substring(startPos - 1, length);
            }
            if (trim)
                res = res.Trim();
            return res;
        }
        public static Int32 ReadAsInt32(String line, Int32 startPos, Int32 length)
        {
            Int32 ret;
            ret = 0;
            // A failed parse leaves ret at 0, so a blank or non-numeric field reads as zero.
            Int32.TryParse(line.Substring(startPos - 1, length).Trim(), out ret);
            return ret;
        }
        public static Double ReadAsDouble(String line, Int32 startPos, Int32 length)
        {
            Double ret;
            ret = 0;
            // Parsed with the current culture; failure gives 0.
            Double.TryParse(line.Substring(startPos - 1, length).Trim(), out ret);
            return ret;
        }
        public static Double ReadAsDouble(String line, Int32 startPos, Int32 length, Int32 decimalPlaces)
        {
            Double ret;
            ret = 0;
            // The field holds digits with an implied decimal point. For "12345" with decimalPlaces
            // 2 the text becomes "123,45", which is then parsed with the current culture.
            String temp = String.Format("{0},{1}",
                line.Substring(startPos - 1, length - decimalPlaces),
                line.Substring(startPos - 1 + (length - decimalPlaces), decimalPlaces));
            Double.TryParse(temp, out ret);
            return ret;
        }
        public static Decimal ReadAsDecimal(String line, Int32 startPos, Int32 length)
        {
            Decimal ret;
            ret = 0;
            String val = line.Substring(startPos - 1, length).Trim();
            // Dots become commas before parsing with the current culture, so "1.5" is read as
            // "1,5".
            val = val.Replace(".", ",");
            Decimal.TryParse(val, out ret);
            return ret;
        }
        public static Decimal ReadAsDecimal(String line, Int32 startPos, Int32 length, System.Globalization.CultureInfo ci)
        {
            Decimal ret;
            ret = 0;
            String val = line.Substring(startPos - 1, length).Trim();
            // Here the caller picks the culture, and NumberStyles.Number allows a sign, thousands
            // separators and a decimal point.
            Decimal.TryParse(val, System.Globalization.NumberStyles.Number, ci, out ret);
            return ret;
        }

        public static Decimal? ReadAsDecimalNull(String line, Int32 startPos, Int32 length, System.Globalization.CultureInfo ci)
        {
            Decimal ret;
            String val = line.Substring(startPos - 1, length).Trim();
            // A blank field gives null without any parse attempt. A parse failure is caught and
            // also gives null, so null cannot tell the two cases apart.
            if (!String.IsNullOrWhiteSpace(val))
            {
                try
                {
                    ret = Decimal.Parse(val, ci);
                    return ret;
                }
                catch
                {
                }
            }
            return null;
        }
        public static Decimal? ReadAsDecimalNull(String line, Int32 startPos, Int32 length)
        {
            Decimal ret;
            String val = line.Substring(startPos - 1, length).Trim();
            if (!String.IsNullOrWhiteSpace(val))
            {
                // Same dot-to-comma step as ReadAsDecimal, followed by a parse with the current
                // culture.
                val = val.Replace(".", ",");
                try
                {
                    ret = Decimal.Parse(val);
                    return ret;
                }
                catch
                {
                }
            }
            return null;
        }
        public static DateTime? ReadAsDate(String line, Int32 startPos, Int32 length)
        {
            // Only six characters are accepted, read as three two-digit parts for day, month and
            // year.
            if (length != 6) throw new ArgumentException("Die Länge muss 6 betragen und das Format TT.MM.JJ entsprechen.");
            DateTime ret;
            ret = DateTime.MinValue;
            // The parts are joined with dots and parsed with the current culture. A failed parse
            // leaves MinValue, which is returned as null.
            String val = String.Format("{0}.{1}.{2}",
                line.Substring(startPos - 1, 2),
                line.Substring(startPos - 1 + 2, 2),
                line.Substring(startPos - 1 + 4, 2));
            DateTime.TryParse(val, out ret);
            if (ret == DateTime.MinValue)
                return null;
            else
                return ret;
        }
        public static DateTime? ReadAsDate(String line, Int32 startPos, Int32 length, String format)
        {
            // ReadAsString trims the field and clamps it at the line end. TryParseExact must match
            // format exactly under the invariant culture, and a failure leaves MinValue, returned
            // as null.
            var temp = ReadAsString(line, startPos, length);
            DateTime ret;
            DateTime.TryParseExact(temp, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out ret);
            if (ret == DateTime.MinValue)
                return null;
            else
                return ret;
        }
    }
}
