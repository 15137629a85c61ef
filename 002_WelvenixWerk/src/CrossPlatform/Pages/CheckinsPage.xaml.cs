/*
 * Lists check-ins. Each time the page appears, it loads them on a background task, attaches each
 * one's client contact and its position from the database, and then hands the list to the view
 * model on the UI thread. IsBusy stays true for the whole load.
 */
using Welvenix.Werk.CrossPlatform.Database;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Utils;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	public partial class CheckinsPage : ContentPage
	{
		CheckinsViewModel vm;
		public CheckinsPage()
		{
			InitializeComponent();
			BindingContext = vm = new CheckinsViewModel();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			vm.IsBusy = true;
			Task.Factory.StartNew(() =>
			{
				Checkins checkindb = new Checkins();
				Contacts contactdb = new Contacts();
				var checkins = checkindb.GetCheckins();
				foreach (var checkin in checkins) {

					// A check-in with a null ContactId is looked up as contact id 0.
					checkin.Client = contactdb.GetContact(checkin.ContactId ?? 0);
					checkindb.FillPosition(checkin);
				}

				ThreadHelper.RunOnUiThread(() =>
				{
					vm.SetCheckinList(checkins);
					vm.IsBusy = false;
				});
			});
		}
	}
}
