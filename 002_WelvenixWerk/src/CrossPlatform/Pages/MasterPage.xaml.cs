/*
 * Menu page with the app's ListView exposed through ListView. Its view model holds this page's
 * Navigation. On iOS it adds 20 units of top padding and uses the icon name without ".png".
 */
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	public partial class MasterPage: ContentPage
	{
		public ListView ListView { get { return listView; } }

		MasterPageViewModel vm;

		public MasterPage()
		{
			InitializeComponent();

			Device.OnPlatform(
				iOS: () => 
				{
					Layout.Padding = new Thickness(0, 20, 0, 0);
					Icon = "ic_menu_white_24dp";
				},
				Default: () => 
				{
					Icon = "ic_menu_white_24dp.png";
				});

			BindingContext = vm = new MasterPageViewModel
			{
				Navigation = this.Navigation
			};
		}
	}
}
