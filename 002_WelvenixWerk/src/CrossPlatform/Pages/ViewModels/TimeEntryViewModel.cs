/*
 * Summarises a client's jobs. Assigning Jobs sums duration, distance and earnings across them
 * once, formats the totals into text and raises the matching notifications. The totals are a
 * snapshot taken at assignment. Adding to or removing from the collection later does not recompute
 * them.
 */
using Welvenix.Werk.CrossPlatform.Database;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class TimeEntryViewModel : BaseViewModel
    {
        protected Contact _Client;
        protected ObservableCollection<Job> _Jobs;

        public Contact Client
        {
            get { return _Client; }
            set
            {
                _Client = value;
                RaisePropertyChanged("Client");
                RaisePropertyChanged("ClientName");
            }
        }

        public TimeEntryViewModel(Contact j, IEnumerable<Job> jobs)
        {
            // Setting Client also raises ClientName.
            this.Client = j;
            // The jobs are copied into a new collection, and the assignment runs the totalling
            // setter.
            this.Jobs = new ObservableCollection<Job>(jobs);
        }

        public ObservableCollection<Job> Jobs {
            get { return _Jobs; }
            set
            {
                _Jobs = value;
                // For example, jobs of 3600 s and 1800 s give "1.5" hrs. Jobs of 2000 m and 3000 m
                // give "5.0" km, or 5000 × 0.000621371 ≈ 3.1, shown as "3.1" mi.
                double dur = 0.0;
                double dis = 0.0;
                decimal earn= 0;
                // The value must be non-null. An empty collection gives zero totals.
                foreach (var j in _Jobs)
                {
                    dur += j.Duration;
                    dis += j.Distance;
                    earn += j.Earned;
                }
                Duration = string.Format("{0:F1}", dur / 3600.0);
                Distance = App.Units == Units.Metric ? string.Format("{0:F1}", dis / 1000.0) : string.Format("{0:F1}", dis * 0.000621371);
                Earned = string.Format("{0:C}", earn);
                RaisePropertyChanged("Jobs");
                RaisePropertyChanged("Duration");
                RaisePropertyChanged("Distance");
                RaisePropertyChanged("DurationUnits");
                RaisePropertyChanged("DistanceUnits");
                RaisePropertyChanged("Earned");
            }
        }

        public string ClientName
        {
            get { return this.Client?.DisplayName ?? "Unknown"; }
        }
        /// <summary>
        /// These auto-properties raise nothing themselves. Only the Jobs setter announces their new
        /// values.
        /// </summary>
        public string Duration { get; set; }
        public string Distance { get; set; }

        public string DurationUnits
        {
            get { return "hrs"; }
        }
        public string DistanceUnits
        {
            get { return App.Units == Units.Metric ? "km" : "mi"; }
        }
        public string Earned { get; set; }
    }
}
