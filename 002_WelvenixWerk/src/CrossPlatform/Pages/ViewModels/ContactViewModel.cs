/*
 * Wraps one contact for a list row. Delete hands the wrapped contact to the callback supplied by
 * the owning list, and does nothing when no callback is set.
 */
using Welvenix.Werk.CrossPlatform.Database;
using System;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    class ContactViewModel : BaseViewModel
    {
        protected Contact _Contact;

        public Contact Contact
        {
            get { return _Contact; }
            set
            {
                _Contact = value;
                RaisePropertyChanged("Contact");
            }
        }

        public Action<Contact> DeleteAction { get; set; }

        public void Delete()
        {
            DeleteAction?.Invoke(this.Contact);
        }
    }
}
