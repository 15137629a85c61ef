/*
 * Groups the jobs in a chosen date range by client and exposes them as a bindable list of time
 * entries, one per contact. It also holds the labels for selectable ranges, with a lookup from
 * label to position. SetDateRange loads the jobs, resolves each distinct contact, orders the
 * contacts by display name, and rebuilds TimeEntries in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Welvenix.Werk.CrossPlatform.Database;
using Java.Lang;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class TimesheetViewModel : BaseViewModel
    {
        protected ObservableCollection<TimeEntryViewModel> _TimeEntries;

        public ObservableCollection<TimeEntryViewModel> TimeEntries
        {
            get
            {
                return this._TimeEntries;
            }
            set
            {
                this._TimeEntries = value;
                // Notifies only when the whole collection is replaced; SetDateRange instead edits
                // the existing collection, which raises its own change events.
                this.RaisePropertyChanged(nameof(TimeEntries));
            }
        }
        public IList<string> RangeArray;
        public Dictionary<string, int> RangeItems;

        public TimesheetViewModel() : base()
        {
            this.TimeEntries = new ObservableCollection<TimeEntryViewModel>();
            this.RangeArray = new List<string>
            {
                "This week",
                "Last week",
                "This month",
                "Last month",
                "This year",
                "Last year",
                "All time"
            };

            // Maps each label to its position, e.g. "Last month" to 3.
            this.RangeItems = new Dictionary<string, int>();
            for (int i = 0; i < this.RangeArray.Count; i++)
                this.RangeItems[this.RangeArray[i]] = i;
        }
        public void SetDateRange(DateTime start, DateTime end)
        {
            var dbJobs = new Jobs();
            var dbContacts = new Contacts();

            var jobs = dbJobs.GetJobs(start, end);

            var contacts = new List<Contact>();
            // Each distinct ContactId is looked up once, in the order its first job appears; a
            // deleted client stands in as a contact with no name, which the entry shows as Unknown.
            foreach (Job job in jobs)
                if (contacts.Find(x => x.Id == job.ContactId) == null)
                    contacts.Add(dbContacts.GetContact(job.ContactId) ?? new Contact { Id = job.ContactId });

            // Descending order puts "Zed" before "Adam".
            var contact_list = contacts.ToList().OrderByDescending(x => x.DisplayName);

            // Cleared first so entries from a previous range do not remain; with no jobs the list
            // ends empty.
            TimeEntries.Clear();
            foreach (Contact contact in contact_list)
            {
                // Scans every job once per contact, so the cost grows with contacts times jobs.
                var contact_jobs = jobs.FindAll(x => x.ContactId == contact.Id);
                this.TimeEntries.Add(new TimeEntryViewModel(contact, contact_jobs));
            }
        }
    }
}
