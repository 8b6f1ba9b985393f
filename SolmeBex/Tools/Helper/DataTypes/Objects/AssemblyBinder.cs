using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace SolmeBex.Tools.Helper.DataTypes.Objects
{
    /// <summary>
    /// Auflösen von Objekten von alten Assemblies.
    /// </summary>
    public class AssemblyBinder : SerializationBinder
    {
        /// <summary>
        /// Type zu welcher gemappt werden muss.
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Dictionary, welches mapping von alten TypeNames zu neuen Types enthält.
        /// <para/>
        /// Die suche durchsucht alle (C#) TypeName die mit Suchtext enden. (string EndWith(string))
        /// </summary>
        public Dictionary<string, Type> TypeMappings { get; set; }

        /// <summary>
        /// Gibt die Rekursionslevel an.
        /// </summary>
        protected int Level { get; set; }

        public AssemblyBinder() { }

        /// <summary>
        /// Initialisiert eine neue <see cref="AssemblyBinder"/>-Instanz.
        /// </summary>
        public AssemblyBinder(Type type, Dictionary<string, Type> typeMappings)
        {
            this.Type = type;
            this.TypeMappings = typeMappings;
        }

        /// <summary>
        /// Wenn der Type nicht gefunden wird, wird null zurückgegeben
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type result = null;

            // Only the first call maps to Type, since Level then becomes 1 and is never reset.
            // Reusing the binder for a second deserialization skips this branch.
            if (Type != null && Level == 0)
            {
                Level++;
                result = Type;
            }
            else if (TypeMappings != null)
            {
                // The first key that the type name ends with wins, in dictionary order.
                // Overlapping suffixes such as "B" and "AB" can match either one.
                foreach (var knownTypeName in TypeMappings.Keys)
                {
                    if (typeName.EndsWith(knownTypeName))
                    {
                        result = TypeMappings[knownTypeName];
                        break;
                    }
                }
            }
            else
            {
                // This fallback runs only when TypeMappings is null. It matches on the simple
                // assembly name, ignoring version, culture and key. The result is null if the
                // assembly is not loaded or does not contain the type.
                string assemName = assemblyName.Split(',')[0];
                Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();

                foreach (Assembly assem in assems)
                {
                    if (assemName == assem.FullName.Split(',')[0])
                    {
                        result = assem.GetType(typeName);
                        break;
                    }
                }
            }

            return result;
        }
    }
}
