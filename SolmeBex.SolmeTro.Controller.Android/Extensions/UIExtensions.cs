/*
 * Small Android helpers. One turns a bool into a view visibility state, and the other maps a
 * MeldungBilder value to its drawable resource through the given context.
 */
using Android.Support.V4.Content;
using Android.Views;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;

namespace SolmeBex.SolmeTro.Controller.Android.Extensions
{
    public static class UIExtensions
    {
        /// <summary>
        /// By default false gives Gone, which removes the view from layout, rather than Invisible,
        /// which keeps its space.
        /// </summary>
        public static ViewStates ToVisibility(this bool value, ViewStates trueValue = ViewStates.Visible, ViewStates falseValue = ViewStates.Gone)
        {
            return value ? trueValue : falseValue;
        }

        public static global::Android.Graphics.Drawables.Drawable? GetDrawable(this MeldungBilder bild, global::Android.Content.Context context)
        {
            switch (bild)
            {
                // None and any unlisted value both return null, so callers must handle a missing
                // image.
                case MeldungBilder.None:
                    return null;
                case MeldungBilder.Feuer:
                    return context.GetDrawable(Resource.Drawable.Feuer);
                case MeldungBilder.Gefahr:
                    return context.GetDrawable(Resource.Drawable.Gefahr);
                case MeldungBilder.Medizin:
                    return context.GetDrawable(Resource.Drawable.Medizine);
                case MeldungBilder.Information:
                    return context.GetDrawable(Resource.Drawable.Information);
                case MeldungBilder.DWD:
                    return context.GetDrawable(Resource.Drawable.DWD);
                default:
                    return null;
            }
        }
    }
}
