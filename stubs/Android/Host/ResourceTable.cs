// Stands in for Android: the device's resource lookup. Ids are named by the app's Resource class (and the libraries'
// Resource classes); files come from <app folder>/Resources/ or, for a library, from its assembly's embedded Resources/.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Host
{
    internal static class ResourceTable
    {
        private static readonly ConcurrentDictionary<Assembly, Type[]> _resourceTypes = new ConcurrentDictionary<Assembly, Type[]>();

        /// <summary>
        /// Nested class of Resource (Drawable, Id, Layout, ...) to resource folder.
        /// </summary>
        private static readonly Dictionary<string, string> _folders = new Dictionary<string, string>
        {
            { "Drawable", "drawable" }, { "Mipmap", "mipmap" }, { "Animation", "anim" }, { "Layout", "layout" }
        };

        /// <summary>
        /// The app's Resource class first, then those of the loaded libraries.
        /// </summary>
        private static IEnumerable<Type> ResourceTypes()
        {
            var app = Device.Current?.ResourceType;
            if (app != null)
                yield return app;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var type in _resourceTypes.GetOrAdd(assembly, FindResourceTypes))
                {
                    if (type != app)
                        yield return type;
                }
            }
        }

        private static Type[] FindResourceTypes(Assembly assembly)
        {
            if (assembly == typeof(ResourceTable).Assembly || assembly.IsDynamic)
                return new Type[0];
            try
            {
                return assembly.GetTypes().Where(t => t.Name == "Resource" && !t.IsNested).ToArray();
            }
            catch (ReflectionTypeLoadException)
            {
                return new Type[0];
            }
        }

        private static IEnumerable<FieldInfo> Fields(Type resourceType, string kind)
        {
            var nested = resourceType.GetNestedType(kind);
            return nested == null ? Enumerable.Empty<FieldInfo>() : nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int));
        }

        /// <summary>
        /// The name and kind of the resource with that id, null when no Resource class names it.
        /// </summary>
        internal static (string Name, string Kind)? NameOf(int id, params string[] kinds)
        {
            foreach (var type in ResourceTypes())
                foreach (var kind in kinds)
                    foreach (var field in Fields(type, kind))
                    {
                        if ((int)field.GetValue(null) == id)
                            return (field.Name, kind);
                    }
            return null;
        }

        internal static int? IdOf(string kind, string name)
        {
            foreach (var type in ResourceTypes())
            {
                var field = Fields(type, kind).FirstOrDefault(f => f.Name == name);
                if (field != null)
                    return (int)field.GetValue(null);
            }
            return null;
        }

        /// <summary>
        /// The file behind the resource id; a missing one is an error, as on a device.
        /// </summary>
        internal static Stream RequireFile(int id, params string[] kinds)
        {
            var found = NameOf(id, kinds) ?? throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return OpenFile(_folders[found.Kind], found.Name)
                ?? throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + ": no file " + _folders[found.Kind] + "/" + found.Name);
        }

        /// <summary>
        /// Resources/&lt;folder&gt;[-qualifier]/&lt;name&gt;.&lt;ext&gt;, null when there is none.
        /// </summary>
        internal static Stream OpenFile(string folder, string name)
        {
            foreach (var (path, open) in Files())
            {
                var parts = path.Split('/');
                if (parts.Length == 2 && (parts[0] == folder || parts[0].StartsWith(folder + "-"))
                    && (parts[1].Split('.')[0] == name))
                    return open();
            }
            return null;
        }

        /// <summary>
        /// A value resource (string, dimen, ...) from Resources/values/*.xml.
        /// </summary>
        internal static string GetValue(string kind, string name)
        {
            foreach (var (path, open) in Files())
            {
                if (!path.StartsWith("values/") || !path.EndsWith(".xml"))
                    continue;
                using (var stream = open())
                {
                    var element = XDocument.Load(stream).Root?.Elements(kind).FirstOrDefault(e => (string)e.Attribute("name") == name);
                    if (element != null)
                        return element.Value;
                }
            }
            throw new Resources.NotFoundException("No " + kind + " resource " + name);
        }

        /// <summary>
        /// All resource files as "folder/file": the app folder's first, then those embedded in the libraries.
        /// </summary>
        private static IEnumerable<(string Path, Func<Stream> Open)> Files()
        {
            var appFolder = Device.Current?.AppFolder;
            var root = appFolder == null ? null : Path.Combine(appFolder, "Resources");
            if (root != null && Directory.Exists(root))
            {
                foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    var path = Path.GetRelativePath(root, file).Replace('\\', '/');
                    yield return (path, () => File.OpenRead(file));
                }
            }
            foreach (var type in ResourceTypes())
            {
                var assembly = type.Assembly;
                foreach (var resource in assembly.GetManifestResourceNames().OrderBy(n => n, StringComparer.Ordinal))
                {
                    var path = resource.Replace('\\', '/');
                    if (path.StartsWith("Resources/"))
                        yield return (path.Substring("Resources/".Length), () => assembly.GetManifestResourceStream(resource));
                }
            }
        }
    }
}
