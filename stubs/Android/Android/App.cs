// Stands in for Android: Android.App (Activity, Application and their manifest attributes).
using System;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// ActivityAttribute carries only MainLauncher and ApplicationAttribute only Icon, Theme and
    /// UsesCleartextTraffic, whereas Xamarin.Android's attributes also have Label and many more.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool UsesCleartextTraffic { get; set; }
    }

    public class Application : Context
    {
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void OnCreate()
        {
        }
    }

    /// <summary>
    /// A screen; the host runs its lifecycle (create, resume, pause, destroy) on the UI thread.
    /// </summary>
    public class Activity : Context
    {
        private View _content;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal bool Finishing { get; private set; }

        internal View Content => _content;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Always passes a null Bundle, so OnCreate never gets saved state here, whereas Android
        /// passes the saved state when it recreates an activity.
        /// </summary>
        internal void PerformCreate() => OnCreate(null);

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformDestroy() => OnDestroy();

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// Takes effect after the current message: pause, resume of the activity below, destroy.
        /// </summary>
        public virtual void Finish()
        {
            if (Finishing)
                return;
            Finishing = true;
            Device.Require().Finish(this);
        }

        public virtual void SetContentView(int layoutResID)
        {
            _content = Inflater.Inflate(this, layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            if (_content == null)
                return null;
            foreach (var view in _content.Descendants())
            {
                if (view.Id == id)
                    return (T)view;
            }
            return null;
        }

        /// <summary>
        /// Only checks that the animations exist (0 means none).
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            foreach (var anim in new[] { enterAnim, exitAnim })
            {
                if (anim != 0)
                    ResourceTable.RequireFile(anim, "Animation");
            }
        }

        /// <summary>
        /// The person answers at the host; the answer comes back through OnRequestPermissionsResult.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            Device.Require().RequestPermissions(this, permissions, requestCode);
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }
    }
}
