/*
 * Lets a class carry a key, and GetTargets scans every type in an assembly to map each key to the
 * class that carries it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolmeBex.SolmeTro.Controller.Core.Attributes
{
    /// <summary>
    /// With Inherited = false a subclass does not report its base class's key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class NavigationTargetAttribute : Attribute
    {
        private string _targetKey;
        public string TargetKey => _targetKey;

        public static Dictionary<string, Type> GetTargets(Assembly assembly)
        {
            // ToDictionary throws if two classes share a key or a key is null, so keys must be
            // distinct and non-null across the assembly.
            return assembly.GetTypes().Select(type => type.GetCustomAttributes<NavigationTargetAttribute>().Select(attribute => (attribute, type))).SelectMany(pairs => pairs).ToDictionary(pair => pair.attribute._targetKey, pair => pair.type);
        }

        public NavigationTargetAttribute(string targetKey)
        {
            _targetKey = targetKey;
        }
    }
}
