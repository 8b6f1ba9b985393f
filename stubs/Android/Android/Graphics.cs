// Stands in for Android: Android.Graphics (colours, typefaces, drawables).
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);

        /// <summary>
        /// Reads "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Only the hex forms are read; colour names such as "red", which Android also parses,
            // throw ArgumentException here.
            if (colorString == null || colorString.Length < 1 || colorString[0] != '#' || (colorString.Length != 7 && colorString.Length != 9)
                || !uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                throw new ArgumentException("Unknown color: " + colorString);
            if (colorString.Length == 7)
                value |= 0xFF000000;
            return Argb((int)(value >> 24), (int)(value >> 16) & 0xFF, (int)(value >> 8) & 0xFF, (int)value & 0xFF);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!mgr.Exists(path))
                throw new FileNotFoundException("Font asset not found " + path);
            return new Typeface(TypefaceStyle.Normal);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable()
        {
        }
    }
}
