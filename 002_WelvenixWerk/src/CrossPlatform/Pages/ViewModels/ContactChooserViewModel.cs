/*
 * Manages the editable contact list for a chooser. Loading reads all contacts from the database on
 * a worker task and wraps each one with the shared delete callback. Saving writes each wrapped
 * contact back on a worker task. A contact that has an Id is updated, and one without an Id is
 * added.
 */
using Welvenix.Werk.CrossPlatform.Database;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    [Serializable()]
    class ContactChooserException : Exception
    {
        /// <summary>
        /// Stored in its own field, apart from InnerException.
        /// </summary>
        private JsonException e;

        public ContactChooserException() : base() { }
        public ContactChooserException(string message) : base(message) { }
        /// <summary>
        /// This constructor keeps the JSON error only in the field. The base Message and
        /// InnerException stay at their defaults.
        /// </summary>
        public ContactChooserException(JsonException e) { this.e = e; }
        public ContactChooserException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Serialization constructor that pairs with the Serializable attribute.
        /// </summary>
        protected ContactChooserException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    class ContactChooserViewModel : BaseViewModel
    {
        protected ObservableCollection<ContactViewModel> _Contacts;
        protected string _ClientCreditsLeft;

        public ContactChooserViewModel()
        {
            Contacts = new ObservableCollection<ContactViewModel>();
        }

        public async Task LoadListFromStorage(string list)
        {
            List<Contact> tmpList = null;

            // The database read runs off the calling thread. tmpList is filled there and only read
            // after the await completes.
            await Task.Factory.StartNew(() =>
            {
                var j = new Database.Contacts();
                tmpList = new List<Contact>(j.GetContacts());
            });

            // The collection is changed after the await, on the caller's captured context, so
            // bound list views update on the thread that started the load.
            Contacts.Clear();
            foreach (var v in tmpList)
            {
                // Each item captures DeleteAction at creation. The callback must therefore be set
                // before loading, because a later change does not reach items already in the list.
                var s = new ContactViewModel() { Contact = v, DeleteAction = DeleteAction };
                Contacts.Add(s);
            }
        }

        public Task SaveListToStorage(string list)
        {
            // Contacts is enumerated on a worker thread. It must not be changed while the task
            // runs, or the enumeration throws.
            return Task.Factory.StartNew(() =>
            {
                var c = new Database.Contacts();
                foreach (var v in Contacts)
                {
                    var u = v.Contact;
                    // A null Id marks a contact that has not been stored yet.
                    if (u.Id != null)
                    {
                        c.UpdateContact(u);
                    }
                    else
                    {
                        c.AddContact(u);
                    }
                }
            });
        }

        public ObservableCollection<ContactViewModel> Contacts
        {
            get { return _Contacts; }
            // Unlike the other setters, this one raises no change notification. Replacing the
            // collection will not refresh views already bound to it.
            set { _Contacts = value; }
        }

        public Action<Contact> DeleteAction { get; internal set; }

        public string ClientCreditsLeft
        {
            get { return _ClientCreditsLeft; }
            set
            {
                _ClientCreditsLeft = value;
                RaisePropertyChanged("ClientCreditsLeft");
            }
        }
    }
}
