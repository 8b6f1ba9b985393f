// Stands in for Android: the support library's compat calls (Android.Support.V4.App/Content).
namespace Android.Support.V4.App
{
    public class ActivityCompat : global::Android.Support.V4.Content.ContextCompat
    {
        public static void RequestPermissions(global::Android.App.Activity activity, string[] permissions, int requestCode)
        {
            activity.RequestPermissions(permissions, requestCode);
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>
        /// Granted once the person has allowed the permission at the host.
        /// </summary>
        public static global::Android.Content.PM.Permission CheckSelfPermission(global::Android.Content.Context context, string permission)
        {
            return global::Android.Host.Device.Current?.IsGranted(permission) == true
                ? global::Android.Content.PM.Permission.Granted
                : global::Android.Content.PM.Permission.Denied;
        }
    }
}
