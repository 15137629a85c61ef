/*
 * Keeps an observable list of job view models ordered by start time, newest first. A new set of
 * jobs can be loaded into the same collection instance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class JobsViewModel : BaseViewModel
    {
        protected ObservableCollection<JobViewModel> _Jobs;

        public ObservableCollection<JobViewModel> Jobs
        {
            get { return _Jobs; }
            set
            {
                _Jobs = value;
                RaisePropertyChanged("Jobs");
            }
        }

        public JobsViewModel()
        {
            Jobs = new ObservableCollection<JobViewModel>();
        }

        public JobsViewModel(IEnumerable<Job> jobs)
        {
            Jobs = new ObservableCollection<JobViewModel>();
            SetJobList(jobs);
        }

        public void SetJobList(IEnumerable<Job> jobs)  {
            // Sorted descending by StartTime, so the most recent job is at the top.
            var list = jobs.ToList().OrderByDescending(x => x.StartTime);
            // The collection is refilled in place, so views bound to Jobs stay attached.
            this.Jobs.Clear();
            foreach (var j in list)
            {
                this.Jobs.Add(new JobViewModel(j));
            }
        }
    }
}
