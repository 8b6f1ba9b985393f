// Stands in for Android: layout inflation from the app's Resources/layout XML files.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>
    /// Builds a view tree from a layout's XML: Create makes each element's view through its
    /// (Context, IAttributeSet) constructor, sets the id, text, visibility, checked, src and
    /// background attributes, adds the children recursively and only then calls FinishInflate.
    /// </summary>
    internal static class Inflater
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly string[] WidgetNamespaces = { "Android.Widget", "Android.Views", "Android.Webkit" };

        internal static View Inflate(Context context, int layoutResId)
        {
            XDocument document;
            using (var stream = ResourceTable.RequireFile(layoutResId, "Layout"))
                document = XDocument.Load(stream);
            return Create(context, document.Root);
        }

        /// <summary>
        /// Makes the view of the element through its (Context, IAttributeSet) constructor, then its children,
        /// then calls OnFinishInflate.
        /// </summary>
        private static View Create(Context context, XElement element)
        {
            var type = ResolveType(element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, new object[] { context, new XmlAttributeSet(element) });

            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                var name = id.Substring(id.IndexOf('/') + 1);
                view.Id = ResourceTable.IdOf("Id", name) ?? throw new Resources.NotFoundException("No id " + name + " in the Resource class");
            }
            var text = (string)element.Attribute(AndroidNs + "text");
            if (text != null && view is TextView textView)
                textView.Text = text.StartsWith("@string/") ? ResourceTable.GetValue("string", text.Substring(8)) : text;
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            var isChecked = (string)element.Attribute(AndroidNs + "checked");
            if (isChecked != null && view is CompoundButton compoundButton)
                compoundButton.Checked = bool.Parse(isChecked);
            var src = Drawable(element, "src");
            if (src != null && view is ImageView imageView)
                imageView.SetImageDrawable(src);
            var background = Drawable(element, "background");
            if (background != null)
                view.Background = background;

            foreach (var child in element.Elements())
            {
                if (!(view is ViewGroup group))
                    throw new InvalidOperationException(element.Name.LocalName + " cannot hold child views");
                group.AddView(Create(context, child));
            }
            view.FinishInflate();
            return view;
        }

        /// <summary>
        /// A @drawable/ or @mipmap/ reference; its file must exist.
        /// </summary>
        private static Drawable Drawable(XElement element, string attribute)
        {
            var value = (string)element.Attribute(AndroidNs + attribute);
            if (value == null || !(value.StartsWith("@drawable/") || value.StartsWith("@mipmap/")))
                return null;
            var folder = value.Substring(1, value.IndexOf('/') - 1);
            var name = value.Substring(value.IndexOf('/') + 1);
            using (var stream = ResourceTable.OpenFile(folder, name))
            {
                if (stream == null)
                    throw new Resources.NotFoundException("No file " + folder + "/" + name + " for " + value);
            }
            // The file is only checked to exist; the drawable returned is empty, unlike Android,
            // which decodes the image.
            return new Drawable();
        }

        /// <summary>
        /// "Button" is a framework widget; a dotted name is a class of the app or a library, its namespace
        /// possibly in lower case as Xamarin writes it.
        /// </summary>
        private static Type ResolveType(string name)
        {
            Type type;
            if (!name.Contains('.'))
                type = WidgetNamespaces.Select(ns => typeof(View).Assembly.GetType(ns + "." + name)).FirstOrDefault(t => t != null);
            else
                type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                    .FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            if (type == null || !typeof(View).IsAssignableFrom(type))
                throw new InvalidOperationException("Binary XML: error inflating class " + name);
            return type;
        }

        private sealed class XmlAttributeSet : IAttributeSet
        {
            private readonly XAttribute[] _attributes;

            public XmlAttributeSet(XElement element)
            {
                _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
            }

            public int AttributeCount => _attributes.Length;

            public string GetAttributeName(int index) => _attributes[index].Name.LocalName;

            public string GetAttributeValue(int index) => _attributes[index].Value;
        }
    }
}
