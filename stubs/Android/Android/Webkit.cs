// Stands in for Android: Android.Webkit (the web view; no page is fetched, the view keeps the URL it was given).
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        internal WebChromeClient WebChromeClient { get; private set; }

        public void LoadUrl(string url)
        {
            Url = url;
        }

        /// <summary>
        /// No page is fetched, so the client is never asked.
        /// </summary>
        public void SetWebViewClient(WebViewClient client)
        {
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            WebChromeClient = client;
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public bool DatabaseEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }

        /// <summary>
        /// No page is fetched, so nothing is cached.
        /// </summary>
        public void SetAppCacheEnabled(bool flag)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
    }

    public class WebChromeClient : Java.Lang.Object
    {
        /// <summary>
        /// The page asks for the location; without an override nothing answers it.
        /// </summary>
        public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
        }
    }

    public class GeolocationPermissions : Java.Lang.Object
    {
        public interface ICallback
        {
            void Invoke(string origin, bool allow, bool retain);
        }
    }
}
