// Stands in for Android: the framework's Manifest.Permission names and its Resource ids (Android.Resource).
namespace Android
{
    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }

    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}
