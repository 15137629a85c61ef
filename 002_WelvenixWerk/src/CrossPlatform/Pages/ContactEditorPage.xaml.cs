using System;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Services;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
    public partial class ContactEditorPage : ContentPage
    {
        ContactEditorViewModel vm;
        private bool SaveInProgress;
        
        public event EventHandler<Contact> Saved;

        /// <summary>
        /// Builds the three pickers from the contact's stored lists and preselects the indexes the
        /// view model holds, so the pickers have to be filled before SelectedIndex is set.
        /// </summary>
        public ContactEditorPage(Contact c)
        {
            InitializeComponent();

            BindingContext = vm = new ContactEditorViewModel(c);

            foreach (var email in vm.EmailList)
            {
                EmailPicker.Items.Add(email);
            }
            foreach (var phone in vm.PhoneList)
            {
                PhonePicker.Items.Add(phone);
            }
            foreach (var address in vm.AddressList)
            {
                AddressPicker.Items.Add(address);
            }

            EmailPicker.SelectedIndex = vm.Email;
            PhonePicker.SelectedIndex = vm.Phone;
            AddressPicker.SelectedIndex = vm.Address;
            ToolbarItems.Add(new ToolbarItem("Save", null, OnSave));
        }

        /// <summary>
        /// SaveInProgress stops a second tap from saving twice while the page is still being
        /// popped. It is cleared only after PopAsync finishes, so if anything before that throws,
        /// the flag stays set. A blank or non-numeric rate saves nothing and keeps the page open.
        /// </summary>
        async void OnSave()
        {
            decimal rate;
            if (!decimal.TryParse(vm.Rate, out rate))
            {
                await DependencyService.Get<IPrompt>().Alert(null, "Please enter a rate");
            }
            else if (!SaveInProgress)
            {
                SaveInProgress = true;
                vm.Contact.RoundRateUp = vm.RoundUp;
                vm.Contact.RateType = (RateType)vm.RateTypeIndex;
                // Distance rates are stored per km. Outside metric units a per-mile entry is turned
                // into per km by dividing by 1.60934, so 1.00 per mile is stored as about 0.6214.
                if (App.Units != Units.Metric && vm.Contact.RateType == RateType.Distance)
                {
                    rate = rate / 1.60934m;
                }
                vm.Contact.Rate = rate;
                vm.Contact.RateRounding = (RateRoundingType)vm.RoundType;
                // Index 0 never replaces the stored value, and neither does an index outside the
                // list. Only a later entry is copied onto the contact.
                if (vm.Email > 0 && vm.Email < vm.EmailList.Count)
                {
                    vm.Contact.Email = vm.EmailList[vm.Email];
                }
                if (vm.Address > 0 && vm.Address < vm.AddressList.Count)
                {
                    vm.Contact.Address = vm.AddressList[vm.Address];
                }
                if (vm.Phone > 0 && vm.Phone < vm.PhoneList.Count)
                {
                    vm.Contact.Phone = vm.PhoneList[vm.Phone];
                }

                // Listeners get the same edited Contact instance before the page closes.
                Saved?.Invoke(this, vm.Contact);

                await Navigation.PopAsync();
                SaveInProgress = false;
            }

        }

    }
}
