/*
 * Lists saved jobs with their client names and opens a JobPage for the one tapped. Each appearance
 * loads the jobs on a background task and fills each job's Client from its ContactId. The list is
 * then handed to the view model on the UI thread, and the busy flag is cleared there.
 */
using System.Threading.Tasks;
using Welvenix.Werk.CrossPlatform.Database;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Utils;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
    public partial class JobsPage : ContentPage
    {
        JobsViewModel vm;

        public JobsPage()
        {
            InitializeComponent();

            BindingContext = vm = new JobsViewModel();

            listView.ItemSelected += OnItemSelected;
        }

        private void OnItemSelected (object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                var item = e.SelectedItem as JobViewModel;
                var jobs = new Jobs();
                // The job is loaded again by Id, so JobPage gets the record as GetJob returns it
                // rather than the list's copy.
                var j = jobs.GetJob(item.Job.Id);
                Navigation.PushAsync(new JobPage(j));
                listView.SelectedItem = null;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            vm.IsBusy = true;
            Task.Factory.StartNew(() =>
            {
                var jobs = new Jobs();
                var contacts = new Contacts();
                var jobList = jobs.GetJobs();
                foreach (var job in jobList)
                {
                    job.Client = contacts.GetContact(job.ContactId);
                }
                // SetJobList and IsBusy feed bound views, so they are changed on the UI thread and
                // not on the worker.
                ThreadHelper.RunOnUiThread(() =>
                {
                    vm.SetJobList(jobList);
                    vm.IsBusy = false;
                });
            });
        }
    }
}
