/*
 * Wraps a single check-in for display. Assigning the check-in looks up its contact in the
 * database. The view model then exposes a client name and a local date-time string, both falling
 * back to "Unknown".
 */
using Welvenix.Werk.CrossPlatform.Database;
using Plugin.Geolocator.Abstractions;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class CheckinViewModel : BaseViewModel
    {
        protected Checkin _Checkin;
        protected Contact _Contact;

        public Checkin Checkin
        {
            get { return _Checkin; }
            set
            {
                _Checkin = value;
                RaisePropertyChanged("Checkin");
                RaisePropertyChanged("DateTime");

                // Every Checkin assignment queries the contacts store. A missing ContactId is
                // looked up as id 0.
                var c = new Contacts();
                // Going through the Contact setter also raises ClientName, so the name refreshes
                // along with the check-in.
                this.Contact = c.GetContact(this.Checkin.ContactId ?? 0);
            }
        }

        public Contact Contact
        {
            get { return _Contact; }
            set
            {
                _Contact = value;
                RaisePropertyChanged("Contact");
                RaisePropertyChanged("ClientName");
            }
        }

        public CheckinViewModel(Checkin j)
        {
            // The constructor uses the setter so the contact lookup runs. The check-in must
            // therefore be non-null, because the setter reads its ContactId.
            this.Checkin = j;
        }

        public string ClientName
        {
            get { return this.Contact?.DisplayName ?? "Unknown"; }
        }
        public string DateTime
        {
            get
            {
                if (this.Checkin.Position != null)
                {
                    // The position timestamp is converted to local time before formatting, so the
                    // text follows the device's time zone and culture.
                    return string.Format("{0} {1}", this.Checkin.Position.Timestamp.LocalDateTime.ToShortDateString(), this.Checkin.Position.Timestamp.LocalDateTime.ToShortTimeString());
                }
                return "Unknown";
            }
        }
    }
}
