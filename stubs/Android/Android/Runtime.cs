// Stands in for Android: Android.Runtime of Xamarin.Android (handles, resource id updates, casts).
using System;
using System.Reflection;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Lets the app's Resource class hand its ids to the libraries' Resource classes, once.
    /// </summary>
    public static class ResourceIdManager
    {
        private static Type _updated;

        public static void UpdateIdValues()
        {
            var resourceType = Host.Device.Current?.ResourceType;
            if (resourceType == null || _updated == resourceType)
                return;
            _updated = resourceType;
            resourceType.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
        }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this Java.Lang.Object instance) where TResult : class
        {
            return (TResult)(object)instance;
        }
    }
}
