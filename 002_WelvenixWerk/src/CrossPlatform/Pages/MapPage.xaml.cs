/*
 * The main screen. It shows the live map, records a job's route while tracking is on and stores
 * check-ins. The map control is built in code and put beneath the other layout children on the
 * first appearance. The geolocator listens while the page is shown, and keeps listening after the
 * page is hidden if tracking is on. A client must be chosen before checking in or tracking. The
 * first Track tap builds a Job from the client's rate settings, and each new fix then extends the
 * job and its polyline. The second tap overlays a JobCompletedView. Saving or discarding there
 * clears the job and puts today's earnings in the title.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Welvenix.Werk.CrossPlatform.Controls;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Utils;
using Welvenix.Werk.CrossPlatform.Services;
using Welvenix.Werk.CrossPlatform.Views;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	public partial class MapPage : ContentPage
	{
		private MapViewModel vm;
		MapBoxControl MapView;
		Job CurrentJob;
		Polyline CurrentPolyline;
		bool FirstAppearing;
	    /// <summary>
	    /// The latest fix. It stays null until the first PositionChanged, which also ends the
	    /// "Finding your location" busy state.
	    /// </summary>
	    Plugin.Geolocator.Abstractions.Position CurrentPosition;

		public MapPage()
		{
			FirstAppearing = true;
			InitializeComponent();
			BindingContext = vm = new MapViewModel { Tracking = false };
			Icon = null;

            MapView = new MapBoxControl();
            // Proportional bounds (0, 0, 1, 1) with the All flag make the map fill the whole
            // AbsoluteLayout.
            AbsoluteLayout.SetLayoutBounds(MapView, new Xamarin.Forms.Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(MapView, AbsoluteLayoutFlags.All);

            var locator = CrossGeolocator.Current;
            locator.DesiredAccuracy = 50.0;
            locator.PositionChanged += OnPositionChanged;
            locator.PositionError += OnPositionError;
		    TrackBtn.Clicked += OnTrackTapped;
		    CheckinBtn.Clicked += OnCheckinTapped;
		    ContactPicker.Clicked += OnChooseContactTapped;
		}

		async void OnChooseContactTapped(object sender, EventArgs e)
		{
			var page = new ContactChooser();
			page.ItemSelected += OnNewContactSelected;
			// The button is disabled so that a second tap cannot push a second chooser.
			// OnAppearing enables it again when this page returns.
			ContactPicker.IsEnabled = false;
			await Navigation.PushAsync(page);
		}

		void  OnNewContactSelected(object sender, Contact e)
		{
			vm.SelectedContact = e;
			ContactPicker.Text = $"Client: {e.DisplayName}";
		}

		async void OnCheckinTapped(object sender, EventArgs e)
		{
		    if (vm.SelectedContact != null)
		    {
                // While a job is running, the check-in goes into the job's Checkins and is saved
                // with the job. Otherwise it is written to the database at once.
                var checkin = new Checkin { ContactId = vm.SelectedContact.Id, Position = new CrossPlatform.Position(CurrentPosition) };
		        if (CurrentJob != null)
		        {
		            CurrentJob.Checkins.Add(checkin);
		        }
		        else
		        {
		            var checkins = new Database.Checkins();
                    checkins.AddCheckin(checkin);
                }
            }
		    else
		    {
		        await DependencyService.Get<IPrompt>().Alert(null, "Please select a client");
		    }
		}

		async void OnTrackTapped(object sender, EventArgs e)
		{
		    if (!vm.Tracking)
		    {
		        if (vm.SelectedContact != null)
		        {
		            CurrentJob = new Job
		            {
		                Client = vm.SelectedContact,
		                ContactId = vm.SelectedContact.Id ?? 0,
		                StartTime = DateTime.Now,
		                Distance = 0,
		                Duration = 0,
		                RateType = vm.SelectedContact.RateType,
		                Rate = vm.SelectedContact.Rate,
		                RoundingType = vm.SelectedContact.RateRounding,
		                RoundUp = vm.SelectedContact.RoundRateUp
		            };
                    // The current fix seeds both the job's route and the new polyline, so the
                    // route starts where tracking began.
                    CurrentJob.Positions.Add(new CrossPlatform.Position(CurrentPosition));
                    CurrentPolyline = MapView.CreatePolyline();
		            CurrentPolyline.Color = Color.Blue;
		            CurrentPolyline.Width = 5;
		            // Polyline changes are made on the UI thread, as they are in
		            // OnPositionChanged.
		            ThreadHelper.RunOnUiThread(() => { MapView.AddPointToPolyline(CurrentPosition, CurrentPolyline); });
		            vm.Tracking = true;
		            this.Title = "Werking for " + vm.SelectedContact.DisplayName;
		        }
		        else
		        {
		            await DependencyService.Get<IPrompt>().Alert(null, "Please select a client");
		        }
            }
			else
			{
				// Tracking is turned off first, so later fixes are no longer added to the job or
				// the polyline.
				vm.Tracking = false;
				CurrentJob.Duration = vm.Duration;
				CurrentJob.Distance = vm.Distance;
				var view = new JobCompletedView(CurrentJob);
				view.Saved += OnSaveJob;
				view.Discarded += OnDiscardedJob;
                AbsoluteLayout.SetLayoutBounds(view, new Xamarin.Forms.Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(view, AbsoluteLayoutFlags.All);
				// Inserting just before the last child puts the completion view above the map,
				// which sits at index 0. The last child stays on top of it.
				TopLayout.Children.Insert(TopLayout.Children.Count - 1, view);
			}
		}

		void OnDiscardedJob(object sender, EventArgs e)
		{
			ClearStateAndUpdateTitle();
            // The sender is the JobCompletedView that raised the event. Removing it shows the map
            // again.
            TopLayout.Children.Remove(sender as View);
        }

		async void OnSaveJob(object sender, Job e)
		{
			vm.BusyText = "Saving...";
			vm.IsBusy = true;
			// The write runs off the UI thread. Awaiting it means the state is cleared only after
			// the job is stored, so the earnings total below includes this job.
			await Task.Factory.StartNew(() =>
			{
				var jobs = new Database.Jobs();
				jobs.AddJob(e);
			});
			vm.IsBusy = false;
			ClearStateAndUpdateTitle();
		   TopLayout.Children.Remove(sender as View);
		}

		protected void ClearStateAndUpdateTitle()
		{
			CurrentJob = null;
			CurrentPolyline = null;
			MapView.RaiseClearPolylines();
			vm.Tracking = false;
			var jobs = new Database.Jobs();
			// The window runs from midnight today to midnight tomorrow. For example, jobs earning
			// 12.50 and 7.50 give 20.00, shown in the current culture's currency format.
			var todaysJobs = jobs.GetJobs(System.DateTime.Today, System.DateTime.Today.AddDays(1));
			decimal earned = 0;
			foreach (var j in todaysJobs)
			{
                earned += j.Earned;
			}
			this.Title = $"Werk: {earned:C} earned today";
		}

	    protected override void OnAppearing()
	    {
	        base.OnAppearing();	       
	        if (FirstAppearing)
	        {
	            MapView.ZoomLevel = 18;
	            MapView.EnablePositionTracking(true);
	            // Index 0 puts the map behind every other child of TopLayout.
	            TopLayout.Children.Insert(0, MapView);
	            FirstAppearing = false;
	        }
            var locator = CrossGeolocator.Current;
            // Listening may have been stopped by OnDisappearing, so it is started again on each
            // appearance when needed.
            if (!locator.IsListening)
	        {
	            locator.AllowsBackgroundUpdates = true;
	            locator.StartListeningAsync(10, 1, false);
            }
            if (CurrentPosition == null)
	        {
                vm.BusyText = "Finding your location...";
                vm.IsBusy = true;
	        }
	        if (vm.SelectedContact != null)
	        {
	            var contacts = new Database.Contacts();
	            // The client is loaded again so that changes made on other pages, such as the
	            // contact editor, take effect here. A null Id falls back to 0.
	            vm.SelectedContact = contacts.GetContact(vm.SelectedContact.Id ?? 0);
	        }
			// During tracking the title keeps showing "Werking for" and the client, so the
			// earnings total is only shown when tracking is off.
			if (!vm.Tracking)
			{
				var jobs = new Database.Jobs();
				var todaysJobs = jobs.GetJobs(System.DateTime.Today, System.DateTime.Today.AddDays(1));
				decimal earned = 0;
			    foreach (var j in todaysJobs)
			    {
			        earned = earned + j.Earned;
			    }
			    this.Title = $"Werk: {earned:C} earned today";
			}
            ContactPicker.IsEnabled = true;
        }

	    protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var locator = CrossGeolocator.Current;
            // Listening carries on while tracking, so the route keeps growing even with another
            // page on top.
            if (!vm.Tracking && locator.IsListening)
            {
                locator.StopListeningAsync();
            }
        }

        private void OnPositionChanged(object sender, PositionEventArgs e)
	    {
	        // Any fix clears the busy flag, which ends the "Finding your location" wait.
	        if (vm.IsBusy)
	        {
	            vm.IsBusy = false;
	        }
	        // A repeated fix with the same timestamp is ignored, so it adds no duplicate point.
	        if (CurrentPosition != null && CurrentPosition.Timestamp == e.Position.Timestamp)
	        {
	            return;
	        }
            var first = (CurrentPosition == null);
            // The value -1 marks the first fix. The polyline only grows when distance > 0, so
            // neither the first fix nor a fix at exactly the previous spot adds a line point. Both
            // are still added to the job's positions.
            var distance = -1.0;
            if (!first)
            {
                distance = PositionUtils.Distance(CurrentPosition, e.Position);
            }
            CurrentPosition = e.Position;
            if (first)
			{
                UpdateUnits();
			}
			if (CurrentJob != null && vm.Tracking)
			{
                CurrentJob.Positions.Add(new CrossPlatform.Position(e.Position));
			}
            vm.UpdatePosition(CurrentPosition);
            if (CurrentPolyline != null && vm.Tracking && distance > 0)
            {
                ThreadHelper.RunOnUiThread(() => { MapView.AddPointToPolyline(CurrentPosition, CurrentPolyline); });
            }
        }

	    async Task UpdateUnits()
        {
	    }

		void OnPositionError(object sender, PositionErrorEventArgs e)
		{
		}

	}   
}
