/*
 * Shows one recorded job on a map and lists its check-ins. On the first appearance it draws the
 * job's route as a polyline, adds a marker for each check-in and fits the map to the route.
 * Picking a check-in in the list centres the map on it. The map is built only once per page
 * instance, because OnAppearing also runs when the page comes back into view.
 */
using System.Collections.Generic;
using Welvenix.Werk.CrossPlatform.Controls;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Services;
using Welvenix.Werk.CrossPlatform.Views;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
    public partial class JobPage : ContentPage
    {
        Polyline Polyline;
		List<Marker> Markers;
		private JobViewModel vm;
		/// <summary>
		/// Set in the constructor and cleared on the first OnAppearing. Without it, every return to
		/// this page would add the polyline and markers a second time.
		/// </summary>
		bool FirstAppearing;
	    public JobPage(Job j)
		{
		    FirstAppearing = true;
			InitializeComponent();
			BindingContext = vm = new JobViewModel(j);
			Markers = new List<Marker>();
			listView.ItemSelected += OnItemSelected;
		}

	    protected override void OnAppearing()
	    {
	        base.OnAppearing();	        
	        if (FirstAppearing)
	        {
	            FirstAppearing = false;
	            MapView.EnablePositionTracking(false);
                Polyline = MapView.CreatePolyline();
	            Polyline.Points = new System.Collections.ObjectModel.ObservableCollection<Plugin.Geolocator.Abstractions.Position>(vm.Job.Positions);
	            MapView.RaiseAddPolyline(Polyline);
	            foreach (var c in vm.Job.Checkins)
	            {
                    var m = MapView.CreateMarker();
                    m.Position = c.Position;
                    MapView.RaiseAddMarker(m);
	                Markers.Add(m);
	            }
	            // The bounds start at the first recorded point and grow to fit every point. A job
	            // with no positions keeps the map as it is.
	            if (vm.Job.Positions.Count > 0)
	            {
	                // The box starts as a single point so that Include has a real corner to grow
	                // from.
	                var b = new Bounds(vm.Job.Positions[0], vm.Job.Positions[0]);
	                foreach (var p in vm.Job.Positions)
	                {
	                    b.Include(p);
	                }
                    MapView.SetBounds(b);
	            }
	        }
	    }

	    protected void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
		{
			if (args.SelectedItem != null)
			{
				// Clearing the selection lets the same row be tapped again, since a row that is
				// already selected raises no ItemSelected. The null selection this causes comes
				// back here and is skipped by the check above.
				listView.SelectedItem = null;
				var item = (args.SelectedItem as CheckinViewModel).Checkin;
				MapView.CenterCoordinate = new Plugin.Geolocator.Abstractions.Position(item.Position);
				// Zoom 15 is the close-up level used to show a single check-in.
				MapView.ZoomLevel = 15;
			}
		}
	}
}
