using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Controls
{
    public class NavigationPage : Xamarin.Forms.NavigationPage
    {
        public NavigationPage()
        {
        }

        public NavigationPage(Page root) : base(root)
        {
        }

#if __IOS__
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Tint = App.ThemeBackgroundColor;
            NavigationBar.TextColor = App.ThemeForegroundColor;
        }
#endif
    }
}
