using SolmeBex.SolmeTro.Controller.Android.Activities;
using SolmeBex.SolmeTro.Controller.Core.Attributes;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;

namespace SolmeBex.SolmeTro.Controller.Android.Services
{
    /// <summary>
    /// Navigates between the pages of this app: each key is the one of a page's
    /// NavigationTargetAttribute.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Static, as BaseActivity reports the resumed page without an instance.
        /// </summary>
        private static string _currentPageKey;

        private readonly Dictionary<string, Type> _targets = NavigationTargetAttribute.GetTargets(typeof(NavigationService).Assembly);

        public string CurrentPageKey => _currentPageKey;

        /// <summary>
        /// Called by BaseActivity on every resume.
        /// </summary>
        public static void SetCurrentPage(string pageKey)
        {
            _currentPageKey = pageKey;
        }

        /// <summary>
        /// Finishes the most recently resumed page, so the one below it comes back.
        /// </summary>
        public void GoBack()
        {
            BaseActivity.CurrentActivity.Finish();
        }

        /// <summary>
        /// Starts the page whose NavigationTargetAttribute carries the key, from the most recently
        /// resumed page.
        /// </summary>
        public void NavigateTo(string pageKey)
        {
            BaseActivity.CurrentActivity.StartActivity(_targets[pageKey]);
        }

        /// <summary>
        /// No page takes a parameter.
        /// </summary>
        public void NavigateTo(string pageKey, object parameter)
        {
            throw new NotSupportedException("Seiten nehmen keine Parameter entgegen.");
        }
    }
}
