/*
 * Shows the About page by pointing its web view at About.html under the platform IBaseUrl path.
 */
using Welvenix.Werk.CrossPlatform.Services;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	public partial class About : ContentPage
	{
		public About()
		{
			InitializeComponent();
			WebView.Source = Path.Combine(DependencyService.Get<IBaseUrl>().Get(), "About.html");
		}
	}
}
