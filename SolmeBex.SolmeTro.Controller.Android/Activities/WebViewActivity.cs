/*
 * Shows the view model's URL in a WebView with JavaScript and storage on, and reloads it whenever
 * that URL changes. Location requests from web pages go through the nested chrome client. If
 * location permission is already granted, it answers at once. Otherwise it keeps the origin and
 * callback and asks the user, and OnRequestPermissionsResult passes the outcome back through
 * ReportPermission. Both the logout button and the back key run the view model's logout command.
 */
using Android.App;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Webkit;
using SolmeBex.SolmeTro.Controller.Core.Attributes;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using GalaSoft.MvvmLight.Helpers;
using System.Linq;
using System.Linq.Expressions;

namespace SolmeBex.SolmeTro.Controller.Android.Activities
{
    [Activity()]
    [NavigationTarget(ViewModelLocator.WebViewKey)]
    public class WebViewActivity : BaseActivity<WebViewVM>
    {
        /// <summary>
        /// Kept in a field so the binding stays referenced for as long as the activity lives.
        /// </summary>
        private Binding _urlBinding;
        private GeolocationChromeClient _geolocationClient;

        private global::Android.Widget.ImageButton _btnLogout;
        protected global::Android.Widget.ImageButton BtnLogout
        {
            // The view is looked up once on first access and then cached. If the layout is not yet
            // set, the lookup returns null and is tried again on the next access.
            get { return _btnLogout ?? (_btnLogout = FindViewById<global::Android.Widget.ImageButton>(Resource.Id.btnLogout)); }
        }

        private global::Android.Widget.TextView _txtTitel;
        protected global::Android.Widget.TextView TxtTitel
        {
            get { return _txtTitel ?? (_txtTitel = FindViewById<global::Android.Widget.TextView>(Resource.Id.txtTitel)); }
        }

        private WebView _webView;
        protected WebView WebView
        {
            get { return _webView ?? (_webView = FindViewById<WebView>(Resource.Id.webView)); }
        }


        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            // The layout is set first because every view property below looks up its control in
            // it.
            SetContentView(Resource.Layout.WebView);
            base.OnCreate(savedInstanceState);

            _geolocationClient = new GeolocationChromeClient(this);

            WebView.SetWebViewClient(new WebViewClient());
            WebView.SetWebChromeClient(_geolocationClient);
            WebView.Settings.JavaScriptEnabled = true;
            WebView.Settings.DatabaseEnabled = true;
            WebView.Settings.DomStorageEnabled = true;
            WebView.Settings.SetAppCacheEnabled(true);

            // Each time VM.URL changes, the new address is loaded into the WebView.
            _urlBinding = this.SetBinding(() => VM.URL).WhenSourceChanges(() =>
            {
                WebView.LoadUrl(VM.URL);
            });

            BtnLogout.SetCommand("Click", VM.LogoutCommand);
        }

        public override void OnBackPressed()
        {
            // Base is not called, so back does not close the screen directly; it only runs the
            // logout command.
            VM.LogoutCommand.Execute(null);
        }

        class GeolocationChromeClient : WebChromeClient
        {
            private Activity _activity;

            private string _geolocationOrigin;
            private global::Android.Webkit.GeolocationPermissions.ICallback _callback;

            public const int REQUEST_LOCATION = 1;

            public GeolocationChromeClient(Activity activity)
            {
                _activity = activity;
            }

            public override void OnGeolocationPermissionsShowPrompt(string origin, global::Android.Webkit.GeolocationPermissions.ICallback callback)
            {
                // Stored because the answer may come later from OnRequestPermissionsResult; a
                // newer prompt overwrites the older one.
                _geolocationOrigin = origin;
                _callback = callback;


                // Both fine and coarse location must be granted; if either is missing, both are
                // requested.
                if (ContextCompat.CheckSelfPermission(_activity, global::Android.Manifest.Permission.AccessFineLocation) != global::Android.Content.PM.Permission.Granted ||
                    ContextCompat.CheckSelfPermission(_activity, global::Android.Manifest.Permission.AccessCoarseLocation) != global::Android.Content.PM.Permission.Granted
                )
                {
                    ActivityCompat.RequestPermissions(_activity, new string[] {
                        global::Android.Manifest.Permission.AccessFineLocation, global::Android.Manifest.Permission.AccessCoarseLocation }, REQUEST_LOCATION);
                }
                else
                {
                    // The last argument false means the page's permission is not retained, so a
                    // later request prompts again.
                    if(callback != null)
                        callback.Invoke(origin, true, false);
                }
            }


            public void ReportPermission(bool isAllowed)
            {
                // Does nothing if no prompt has arrived yet. The callback is not cleared, so a
                // second call answers the same origin again.
                _callback?.Invoke(_geolocationOrigin, isAllowed, false);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == GeolocationChromeClient.REQUEST_LOCATION)
            {
                // An empty result, as when the request is cancelled, counts as a denial.
                if (grantResults.Length > 0 && grantResults.All(d => d == global::Android.Content.PM.Permission.Granted))
                {
                    _geolocationClient.ReportPermission(true);
                }
                else
                {
                    _geolocationClient.ReportPermission(false);
                }
            }
            else
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
