/*
 * Android renderer for every NavigationPage. After the base setup it removes the action bar's
 * background and icon and, on API level 21 or later, sets its elevation to zero.
 */
using Android.Content;
using Android.Widget;
using Welvenix.Werk.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Drawables.ColorDrawable;

[assembly: ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(NavigationPageRenderer))]

namespace Welvenix.Werk.Droid.Renderers
{
    public class NavigationPageRenderer : NavigationRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            // Requires the renderer's Context to be an Activity.
            var actionBar = ((Android.App.Activity)this.Context).ActionBar;
            actionBar.SetBackgroundDrawable(null);
            actionBar.SetIcon(null);
            // The action bar's Elevation property exists only from API level 21, hence the version
            // check.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                actionBar.Elevation = 0;
        }
    }
}
