/*
 * Starts the Android side of the Forms app in a portrait-only activity and bridges Android
 * callbacks into shared code. OnCreate stores the launch bundle for shared code, loads the app,
 * registers the activity with the current-activity plugin and checks Google Play Services.
 * StartContactPicker and OnActivityResult form a round trip in which the picked contact is read
 * through IDeviceContacts and delivered through ContactPicked. Every activity result also goes to
 * the in-app billing service. Pause and resume drive the analytics session, and permission results
 * go to the permissions plugin.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Gms.Common;

using Welvenix.Werk.CrossPlatform;
using Welvenix.Werk.CrossPlatform.Services;
using Welvenix.Werk.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Plugin.CurrentActivity;
using Plugin.Permissions;

namespace Welvenix.Werk.Droid
{
    [Activity(Label = "Werk", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : FormsApplicationActivity
    {
        /// <summary>
        /// This request code lets OnActivityResult recognise the contact picker's reply.
        /// </summary>
        const int CONTACT_PICKER_RESULT = 2001;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The bundle is null on a fresh start. It is stored before LoadApplication so that
            // MapBoxControl.RaiseOnCreate can pass it on.
            App.SaveInstanceStateEventArgs = new SaveInstanceStateEventArgs { SaveInstanceState = bundle };
            global::Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App());

            CrossCurrentActivity.Current.Activity = this;            

            // The result is ignored, so startup continues even when the error dialog is shown.
            CheckGooglePlayServices();
        }

        private bool CheckGooglePlayServices()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                // Request code 1 identifies this dialog's own result.
                GoogleApiAvailability.Instance.GetErrorDialog(this, resultCode, 1).Show();
                return false;
            }
            return true;
        }


        public void StartContactPicker()
        {            
            var contactPickerIntent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
            this.StartActivityForResult(contactPickerIntent, CONTACT_PICKER_RESULT);     
        }

        public event EventHandler<CrossPlatform.Contact> ContactPicked;


        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            ((Welvenix.Werk.Droid.Services.InAppBilling)CrossPlatform.App.InAppBilling).BuyProductActivityResult(requestCode, resultCode, data);
            
            // The billing call above sees every result first; only successful results reach the
            // contact branch.
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case (CONTACT_PICKER_RESULT):
                        {
                            Android.Net.Uri contactUri = data.Data;
                            // The last URI segment is kept as the contact's OsId for the lookups
                            // below.
                            string id = contactUri.LastPathSegment;
                                                
                            var contact = new CrossPlatform.Contact() { OsId = id };

                            var dc = Xamarin.Forms.DependencyService.Get<IDeviceContacts>();
                            // The Get calls take no contact argument, so the contact is set on the
                            // service before them.
                            dc.Contact = contact;
                            
                            string displayName = dc.GetDisplayName();
                            List<string> emails = dc.GetEmails();
                            List<string> addresses = dc.GetAddresses();
                            List<string> phones = dc.GetPhoneNumbers();

                            contact.DisplayName = displayName;
                            // Only the first address, phone and email are kept, and missing ones
                            // become empty strings.
                            contact.Address = addresses.Count > 0 ? addresses[0] : "";
                            contact.Phone = phones.Count > 0 ? phones[0] : "";
                            contact.Email = emails.Count > 0 ? emails[0] : "";
                            contact.Rate = 10.00M;

                            if (ContactPicked != null)
                                ContactPicked(this, contact);
                        }
                        break;
                }
            }
        }

        protected override void OnResume()
        {
            // The analytics session is resumed here and paused in OnPause, in both cases before
            // the base method runs.
            CrossPlatform.App.AnalyticsManager.ResumeSession();
            base.OnResume();
        }

        protected override void OnPause()
        {
            CrossPlatform.App.AnalyticsManager.PauseSession();
            base.OnPause();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Hands the results to the permissions plugin so that its pending permission requests
            // complete; the base method is not called.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

    }
}
