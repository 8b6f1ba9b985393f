/*
 * Base class for the app's activities. Each subclass must carry a NavigationTargetAttribute, and
 * its key drives two things: the navigation service update on resume, and the choice of slide
 * animation on create, back and pause. On create it also walks the root view tree and gives every
 * text view a RobotoCondensed variant in its current style. The font files are loaded once into
 * static caches shared by all activities.
 */
using Android.App;
using SolmeBex.SolmeTro.Controller.Core.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SolmeBex.SolmeTro.Controller.Android.Services;
using GalaSoft.MvvmLight;

namespace SolmeBex.SolmeTro.Controller.Android.Activities
{
    public abstract class BaseActivity : Activity
    {
        #region Felder

        /// <summary>
        /// Set only in OnResume, so it holds the most recently resumed instance; nothing in this
        /// class resets it on pause or destroy.
        /// </summary>
        private static BaseActivity _currentActivity;

        private string _pageKey;
        /// <summary>
        /// Font names already scanned, including names for which no file matched, so the asset
        /// folder is listed at most once per name per process.
        /// </summary>
        private static HashSet<string> _loadedFonts = new HashSet<string>();
        /// <summary>
        /// Typefaces keyed as name-style, for example RobotoCondensed-Bold; static, so every
        /// activity shares them.
        /// </summary>
        private static Dictionary<string, Typeface> _fontCache = new Dictionary<string, Typeface>();

        #endregion

        #region Eigenschaften


        public static BaseActivity CurrentActivity => _currentActivity;

        #endregion

        #region Ereignisse

        /// <summary>
        /// Wird aufgerufen wenn die Activity beendet wird
        /// </summary>
        public event EventHandler Stopped;

        #endregion

        #region Konstruktor

        public BaseActivity()
        {
            // GetType returns the concrete subclass, so the attribute must be found on that type;
            // without it construction fails.
            var navigationAttribute = GetType().GetCustomAttribute<NavigationTargetAttribute>();
            if (navigationAttribute == null)
            {
                throw new InvalidOperationException("Klasse muss ein NavigationTargetAttribut besitzen");
            }
            _pageKey = navigationAttribute.TargetKey;

        }

        #endregion

        #region Methoden

        #region Ereignis-Methoden

        /// <summary>
        /// Wird aufgerufen wenn die Activity gestartet wird
        /// </summary>
        /// <param name="savedInstanceState">gespeicherter Instanzzustand</param>
        protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetTransition(true);

            // If no view with id root is found, ReplaceFont stops at its null check and no fonts
            // change.
            SetFont(this.FindViewById<ViewGroup>(Resource.Id.root), "RobotoCondensed");
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Runs after base.OnBackPressed, which finishes the activity, so the override applies
            // to that exit transition.
            SetTransition(true);
        }

        protected override void OnPause()
        {
            // Pause uses the second slide pair, while create and back use the first.
            SetTransition(false);

            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Set before the navigation service is told, so CurrentActivity already points here
            // during SetCurrentPage.
            _currentActivity = this;

            NavigationService.SetCurrentPage(_pageKey);
        }

        /// <summary>
        /// Wird aufgerufen wenn die Activity beendet wird
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Raised only after the base teardown has run.
            Stopped?.Invoke(this, EventArgs.Empty);
        }

        private void SetTransition(bool fromLeft)
        {
            switch (_pageKey)
            {
                // The Meldung page turns off both enter and exit animation by passing 0 for each.
                case Core.ViewModels.ViewModelLocator.MeldungKey:
                    OverridePendingTransition(0, 0);
                    break;
                default:
                    if (fromLeft)
                        OverridePendingTransition(Resource.Animation.SlideIn, Resource.Animation.SlideOut);
                    else
                        OverridePendingTransition(Resource.Animation.SlideIn2, Resource.Animation.SlideOut2);
                    break;
            }

        }

        /// <summary>
        /// Public so subclasses can restyle views they add later; a null or empty name does
        /// nothing.
        /// </summary>
        public void SetFont(View view, string fontAssetName)
        {
            if (string.IsNullOrEmpty(fontAssetName)) return;

            if (!_loadedFonts.Contains(fontAssetName))
                LoadFont(this, fontAssetName);

            ReplaceFont(view, fontAssetName);
        }

        /// <summary>
        /// loads font variations if they exist
        /// </summary>
        private void LoadFont(Context context, string fontAssetName)
        {
            // Lists the Fonts asset folder once, so each style check is just a lookup in that
            // array.
            var fontAssetList = context.Assets.List("Fonts");

            // One lookup per TypefaceStyle value: for RobotoCondensed and Bold the key is
            // RobotoCondensed-Bold and the file Fonts/RobotoCondensed-Bold.ttf.
            foreach (var style in (TypefaceStyle[])Enum.GetValues(typeof(TypefaceStyle)))
            {
                var cacheKey = string.Format("{0}-{1}", fontAssetName, style);
                var fontAssetFile = cacheKey + ".ttf";

                // Styles without a matching .ttf file are skipped and get no cache entry.
                if (!_fontCache.ContainsKey(cacheKey) && fontAssetList.Contains(fontAssetFile))
                {
                    var typeface = Typeface.CreateFromAsset(context.Assets, "Fonts/" + fontAssetFile);
                    _fontCache.Add(cacheKey, typeface);
                }
            }

            // Marked even when no style was found, so a missing font is not searched for again.
            _loadedFonts.Add(fontAssetName);
        }

        private Typeface? SelectFont(string fontAssetName, TypefaceStyle style = TypefaceStyle.Normal)
        {
            var cacheKey = string.Format("{0}-{1}", fontAssetName, style);
            // Yields null when the requested style variant was never loaded.
            return _fontCache.TryGetValue(cacheKey, out var result) ? result : null;
        }

        private void ReplaceFont(View view, string fontAssetName)
        {
            if (view == null) return;

            switch (view)
            {
                // Matches TextView and all its subclasses, and keeps the view's current style,
                // defaulting to Normal when it has no typeface. If that variant is absent, null is
                // assigned.
                case TextView textView:
                    textView.Typeface = SelectFont(fontAssetName, textView.Typeface?.Style ?? TypefaceStyle.Normal);
                    break;
                case ViewGroup viewGroup:
                    IterateViewGroup(viewGroup, fontAssetName);
                    break;
                default:
                    {
                        // Any other view type is handled by reflection: a public Typeface
                        // property, if present, gets the variant matching its current style.
                        var property = view.GetType().GetProperty("Typeface");
                        if (property != null)
                        {
                            var oldTypeface = property.GetValue(view) as Typeface;
                            property.SetValue(view, SelectFont(fontAssetName, oldTypeface?.Style ?? TypefaceStyle.Normal));
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Calls back into ReplaceFont for each child, so nested groups are walked depth-first down
        /// to every leaf.
        /// </summary>
        private void IterateViewGroup(ViewGroup viewGroup, string fontAssetName)
        {
            if (viewGroup == null) return;

            for (var i = 0; i < viewGroup.ChildCount; i++)
            {
                ReplaceFont(viewGroup.GetChildAt(i), fontAssetName);
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Adds typed view-model access for activities bound to a ViewModelBase subclass.
    /// </summary>
    public abstract class BaseActivity<TViewModel> : BaseActivity where TViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved through the locator on every access, not stored in a field.
        /// </summary>
        protected TViewModel VM => Core.ViewModels.ViewModelLocator.GetInstance<TViewModel>();

    }
}
