/*
 * Wraps the shared SimpleIoc container. The static constructor registers the view models and
 * MeldungService the first time the class is used, and the helpers resolve or register types
 * through the container. GetInstance returns one cached instance per type, which is how
 * MeldungService, LoginVM and WebViewVM reach the same MeldungVM and WebViewVM. GetNewInstance
 * builds a new instance on each call.
 */
using SolmeBex.SolmeTro.Controller.Core.Services;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace SolmeBex.SolmeTro.Controller.Core.ViewModels
{
    public static class ViewModelLocator
    {
        /// <summary>
        /// Page keys passed to INavigationService.NavigateTo.
        /// </summary>
        public const string LoginKey = "Login";
        public const string WebViewKey = "WebView";
        public const string MeldungKey = "Meldung";

        static ViewModelLocator()
        {
            SimpleIoc ioc = SimpleIoc.Default;

            ioc.Register<LoginVM>();
            ioc.Register<MeldungVM>();
            ioc.Register<WebViewVM>();

            ioc.Register<MeldungService>();
        }

        public static T GetInstance<T>()
        {
            return SimpleIoc.Default.GetInstance<T>();
        }

        public static T GetNewInstance<T>()
        {
            return SimpleIoc.Default.GetInstanceWithoutCaching<T>();
        }

        /// <summary>
        /// The navigation, setting and web services the view models take must be registered through
        /// these helpers before those view models are resolved.
        /// </summary>
        public static void TryRegister<T>() where T : class
        {
            SimpleIoc.Default.Register<T>();
        }

        public static void TryRegister<TInterface, TImpl>() where TInterface : class where TImpl : class, TInterface
        {
            SimpleIoc.Default.Register<TInterface, TImpl>();
        }

        public static void TryRegister<T>(T instance) where T : class
        {
            SimpleIoc.Default.Register(() => { return instance; });
        }
    }
}
