/*
 * Lets the user pick or manage clients from a stored list, where adding a client costs one of the
 * credits counted in device storage under "ClientCredits". The add button starts the contact
 * picker on MainActivity. A picked contact opens ContactEditorPage, and its Saved event runs
 * OnPostEditNewContact. That method rejects a duplicate OsId and offers to buy ten credits when
 * none remain. It then inserts the contact at the top, saves the list under "ClientList" and
 * spends a credit. Selecting a row either reports it through ItemSelected and pops the page, or,
 * with no subscriber, opens the editor and writes the edit to the database.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Services;
using Welvenix.Werk.Droid;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	public partial class ContactChooser : ContentPage
	{
		public event System.EventHandler<Contact> ItemSelected;
		private ContactChooserViewModel vm;

		/// <summary>
		/// Guards the one-time load of the client list in OnAppearing.
		/// </summary>
		private bool FirstLoad = true;
		public ContactChooser()
		{
			InitializeComponent();

			vm = new ContactChooserViewModel()
			{
				DeleteAction = OnDeleteContact
			};

			BindingContext = vm;

			listView.ItemSelected += OnItemSelected;
			AddBtn.Clicked += OnAddTapped;
		}

		private void OnAddTapped(object sender, System.EventArgs e)
		{
			(Forms.Context as MainActivity).StartContactPicker();
		}

		/// <summary>
		/// Credits start at 5 when nothing is stored. One credit is spent only after
		/// SaveListToStorage succeeds, so a ContactChooserException leaves the stored count
		/// unchanged.
		/// </summary>
		private async void OnPostEditNewContact(object sender, Contact e)
		{
			vm.IsBusy = true;
			IDeviceStorage storage = DependencyService.Get<IDeviceStorage>();


			int credits = 0;
			if (!storage.Contains("ClientCredits")) {
				credits = 5;
			} else {
				credits = int.Parse(storage["ClientCredits"]);
			}

			bool exists = false;
			// The scan stops at the first entry whose OsId matches the new contact's.
			for (int i = 0; i < vm.Contacts.Count && !exists; i++) {
				exists = (vm.Contacts[i].Contact.OsId.CompareTo(e.OsId) == 0);
			}

			if (!exists) {
				if (credits <= 0) {
					bool purchase = await DependencyService.Get<IPrompt>().Confirm(
						null, 
						"You've used all your client credits. Add more?", 
						"Yes", 
						"No"
					);

					if (purchase) {
						IProduct addClient10 = null; 
						try {
							var products = await App.InAppBilling.GetProductList();
							foreach (IProduct prod in products) {
								if (prod.Id.CompareTo("add_clients_10") == 0) {
									addClient10 = prod;
								}
							}
						} catch(InAppBillingException ) {
							await DependencyService.Get<IPrompt>().Alert(null, "Not able to connect to store.");
						}
						

						if (addClient10 != null) {
							try {
								await App.InAppBilling.BuyProduct(addClient10);
								credits += 10;
								storage["ClientCredits"] = $"{credits}";
							} catch (InAppBillingAlreadyOwnedException ) {
								int credBef = credits;
								// The callback adds each already-owned count c to credits and
								// stores the total. If credits still equals credBef when the call
								// returns, the purchase is reported as not consumed.
								App.InAppBilling.CheckForPurchases(
									//Already owned callback
									c => {
										credits += c;
										storage["ClientCredits"] = $"{credits}";
									}
								);

								if (credBef == credits) {
									await DependencyService.Get<IPrompt>().Alert(null, "There was an issue consuming your purchase, please restart the app to try again");
								}
							} catch (InAppBillingException ) {
								await DependencyService.Get<IPrompt>().Alert(null, "Purchase was unsuccessful, please try again.");
							}
						}
					}
				}

				// Also reached after a successful purchase: for example, 0 credits plus 10 bought
				// gives 10, and adding this contact then stores "9".
				if (credits > 0) {
					var contactvm = new ContactViewModel()
					{
						Contact = e,
						DeleteAction = OnDeleteContact
					};
					vm.Contacts.Insert(0, contactvm);
					try {
						await vm.SaveListToStorage("ClientList");
						storage["ClientCredits"] = $"{--credits}";
					} catch(ContactChooserException ) {
						await DependencyService.Get<IPrompt>().Alert(null, "Internal error adding client. No credits used, please try again.");
					}
				}
			} else {
				await DependencyService.Get<IPrompt>().Alert(null, "Client already exists");
			}
			UpdateCreditsLeft();
			vm.IsBusy = false;
		}

		private async void OnNewContact(object sender, Contact e)
		{
			var page = new ContactEditorPage(e);
			page.Saved += OnPostEditNewContact;
			await Navigation.PushAsync(page);

			
		}

		/// <summary>
		/// Removes the first entry whose OsId matches and deletes its database row by Id, passing 0
		/// for a null Id.
		/// </summary>
		private void OnDeleteContact(Contact obj)
		{
			for(int i = 0; i < vm.Contacts.Count; i++) {
				if (vm.Contacts[i].Contact.OsId.CompareTo(obj.OsId) == 0) {
					new Database.Contacts().DeleteContact(obj.Id ?? 0);
					vm.Contacts.RemoveAt(i);
					return;
				}
			}
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// ContactPicked is subscribed on every appearance, as the handler is removed on every
			// disappearance; the list is loaded on first appearance only.
			(Forms.Context as MainActivity).ContactPicked += OnNewContact;
			if (FirstLoad) {
				try {
					await vm.LoadListFromStorage("ClientList");
				} catch (ContactChooserException ) {
				}
				FirstLoad = false;
			}

			UpdateCreditsLeft();
		}

		/// <summary>
		/// Seeds the stored count with "5" when it is absent, the same default OnPostEditNewContact
		/// uses. It then shows either the no-credits message or the stored number.
		/// </summary>
		private void UpdateCreditsLeft()
		{
			IDeviceStorage storage = DependencyService.Get<IDeviceStorage>();
			if (!storage.Contains("ClientCredits")) {
				storage["ClientCredits"] = "5";
			}

			int credits = int.Parse(storage["ClientCredits"]);

			if (credits == 0) {
				vm.ClientCreditsLeft = "No new client credits. Add a client to get more.";
			} else {
				vm.ClientCreditsLeft = $"New client credits: {storage["ClientCredits"]}";
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			(Forms.Context as MainActivity).ContactPicked -= OnNewContact;
		}

		/// <summary>
		/// Clearing SelectedItem lets the same row be picked again. It also raises ItemSelected
		/// once more with nothing selected, which the null check skips.
		/// </summary>
		private async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (listView.SelectedItem != null) {
				listView.SelectedItem = null;
				var cvm = e.SelectedItem as ContactViewModel;
				if (ItemSelected != null) {
					ItemSelected?.Invoke(this, cvm.Contact);
					await Navigation.PopAsync();
				}else {
					var page = new ContactEditorPage(cvm.Contact);
					page.Saved += OnEditSaved;
					await Navigation.PushAsync(page);
				}
			}
		}

		private void OnEditSaved(object sender, Contact e)
		{
			var db = new Database.Contacts();
			db.UpdateContact(e);
		}
	}
}
