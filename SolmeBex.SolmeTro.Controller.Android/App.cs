/*
 * Sets up the Android application process by registering the navigation and web service
 * implementations with the view model locator, then running the definitions helper's
 * initialization.
 */
using Android.App;
using System;

using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using GalaSoft.MvvmLight.Views;
using SolmeBex.SolmeTro.Controller.Android.Services;
using SolmeBex.SolmeTro.Controller.Core.Services;

namespace SolmeBex.SolmeTro.Controller.Android
{
    /// <summary>
    /// UsesCleartextTraffic permits plain HTTP connections.
    /// </summary>
    [Application(Icon = "@mipmap/ic_launcher_routecontrol", Theme = "@style/Theme.SolmeBex.SolmeTro.Controller.Routecontrol", UsesCleartextTraffic = true)]
    public class App : Application
    {
        /// <summary>
        /// Xamarin.Android needs this JNI handle constructor to create the managed wrapper for the
        /// Java application object.
        /// </summary>
        public App(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Register all Services
            ViewModelLocator.TryRegister<INavigationService, NavigationService>();
            ViewModelLocator.TryRegister<ISolmeTroWebService, SolmeTroWebService>();

            Definitions.InitHelper.Init();
        }
    }
}
