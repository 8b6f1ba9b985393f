// Stands in for Android: Android.Content (Context, Intent), Android.Content.Res (Resources, TypedArray, AssetManager)
// and Android.Content.PM.Permission.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;

namespace Android.Content
{
    /// <summary>
    /// Assets come from an Assets folder under the host's app folder rather than from a packaged
    /// app; with no current device the asset manager has no files.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual AssetManager Assets => new AssetManager(Device.Current?.AppFolder);

        /// <summary>
        /// The drawable (or mipmap) of that id from the Resources folder; a missing file is an error.
        /// </summary>
        public Drawable GetDrawable(int id)
        {
            using (ResourceTable.RequireFile(id, "Drawable", "Mipmap"))
                return new Drawable();
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Only "window" gives a service in this stub; every other name gives null, whereas
            // Android returns services for many names.
            return name == "window" ? new Views.WindowManager() : null;
        }

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
        {
            // Values come only from the attribute set: defStyleAttr, defStyleRes and the theme are
            // ignored here, unlike Android, which falls back to styles.
            var values = new string[attrs.Length];
            for (int i = 0; i < attrs.Length && set != null; i++)
            {
                var attrName = ResourceTable.NameOf(attrs[i], "Attribute")?.Name;
                for (int j = 0; j < set.AttributeCount; j++)
                {
                    if (set.GetAttributeName(j) == attrName)
                        values[i] = set.GetAttributeValue(j);
                }
            }
            return new TypedArray(values);
        }

        public virtual void StartActivity(Intent intent)
        {
            Device.Require().StartActivity(intent);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent(Context packageContext, Type type)
        {
            Type = type;
        }

        internal Type Type { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        private readonly string[] _values;

        internal TypedArray(string[] values)
        {
            _values = values;
        }

        /// <summary>
        /// A dimension in pixels: "12dp", "12sp", "12px" or "@dimen/name".
        /// </summary>
        public float GetDimension(int index, float defValue)
        {
            var value = _values[index];
            if (value == null)
                return defValue;
            if (value.StartsWith("@dimen/"))
                value = ResourceTable.GetValue("dimen", value.Substring(7));
            // In this stub sp is scaled by Density like dp, so "12sp" gives 24, whereas Android
            // scales sp by the font-scaled density; in, mm and pt throw here.
            foreach (var (unit, factor) in new[] { ("dip", Views.Display.Density), ("dp", Views.Display.Density), ("sp", Views.Display.Density), ("px", 1f) })
            {
                if (value.EndsWith(unit) && float.TryParse(value.Substring(0, value.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    return number * factor;
            }
            throw new NotSupportedException("Dimension expected: " + value);
        }

        /// <summary>
        /// Gives the array back; the stand-in keeps no pool, so nothing is left to do.
        /// </summary>
        public void Recycle()
        {
        }
    }

    /// <summary>
    /// The app's Assets folder.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
        private readonly string _folder;

        internal AssetManager(string appFolder)
        {
            _folder = appFolder == null ? null : Path.Combine(appFolder, "Assets");
        }

        /// <summary>
        /// Names of the files and folders in that asset folder, none when it does not exist.
        /// </summary>
        public string[] List(string path)
        {
            var folder = _folder == null ? null : Path.Combine(_folder, path);
            if (folder == null || !Directory.Exists(folder))
                return new string[0];
            return Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        internal bool Exists(string path) => _folder != null && File.Exists(Path.Combine(_folder, path));
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}
