// Stands in for Android: Android.OS.Bundle (the saved instance state, never filled here).
namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }
}
