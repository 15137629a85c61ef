/*
 * Wraps one job for display. Assigning the job raises change notices for its derived texts and
 * rebuilds the check-in wrappers. The getters compute their strings on demand from the job and the
 * app-wide unit setting, so the result depends on App.Units at the time of reading.
 */
using Welvenix.Werk.CrossPlatform.Database;
using System;
using System.Collections.Generic;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class JobViewModel : BaseViewModel
    {
        protected Job _Job;
        public List<CheckinViewModel> _Checkins;

        public Job Job
        {
            get { return _Job; }
            set {
                // The dependent properties have no stored values, so raising their names here
                // makes bound views re-read them from the new job.
                _Job = value;
                RaisePropertyChanged("Job");
                RaisePropertyChanged("ClientName");
                RaisePropertyChanged("DateTime");
                RaisePropertyChanged("Duration");
                RaisePropertyChanged("Distance");
                RaisePropertyChanged("DurationUnits");
                RaisePropertyChanged("DistanceUnits");
                RaisePropertyChanged("DurationText");
                RaisePropertyChanged("DistanceText");
                // The check-in wrappers are rebuilt last, after the job is stored, because
                // SetCheckins reads this.Job.
                SetCheckins();
            }
        }

        public JobViewModel(Job j)
        {
            this.Job = j;
        }

        /// <summary>
        /// Job.Checkins must be non-null. Each check-in becomes a CheckinViewModel, which also
        /// triggers a contact lookup per check-in.
        /// </summary>
        protected void SetCheckins()
        {
            var j = new List<CheckinViewModel>();
            foreach (var v in this.Job.Checkins)
            {
                j.Add(new CheckinViewModel(v));
            }
            Checkins = j;
        }

        public string ClientName
        {
            get { return this.Job.Client?.DisplayName ?? "Unknown"; }
        }
        public string DateTime
        {
            // Date and time use the current culture's short formats.
            get { return this.Job.StartTime.ToShortDateString() + " " + this.Job.StartTime.ToShortTimeString(); }
        }
        public string Duration
        {
            // Job duration is in seconds. For example, 5400 s / 3600 gives "1.5".
            get { return string.Format("{0:F1}", this.Job.Duration / 3600.0); }
        }
        public string Distance
        {
            // Job distance is in metres. 12345 m shows as "12.3" in metric, or 12345 × 0.000621371
            // ≈ 7.67, shown as "7.7" in miles.
            get { return App.Units == Units.Metric ? string.Format("{0:F1}", this.Job.Distance / 1000.0) : string.Format("{0:F1}", this.Job.Distance * 0.000621371); }
        }
        public string DurationUnits
        {
            get { return "hrs"; }
        }
        public string DistanceUnits
        {
            get { return App.Units == Units.Metric ? "km" : "mi"; }
        }

        public string DistanceText
        {
            get { return string.Format("{0} {1}", Distance, DistanceUnits); }
        }

        public string DurationText
        {
            get { return string.Format("{0} {1}", Duration, DurationUnits); }
        }

        public string EarnedText
        {
            // Formatted as currency in the current culture.
            get { return string.Format("{0:C}", this.Job.Earned); }
        }

        public List<CheckinViewModel> Checkins
        {
            get { return _Checkins; }
            // Only SetCheckins replaces the list, so the check-ins always come from the current
            // job.
            private set
            {
                _Checkins = value;
                RaisePropertyChanged("Checkins");
            }
        }
    }
}
