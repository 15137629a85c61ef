// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.views.MapView) as C# sees it: the view
// keeps its camera, tracking modes and annotations; no tiles are drawn. ToString describes what a
// user would see, for a text screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Mapbox.Annotations;
using Mapbox.Geometry;

namespace Mapbox.Views
{
    public class MapView : Android.Views.View
    {
        readonly List<Polyline> polylines = new List<Polyline>();
        readonly List<Marker> markers = new List<Marker>();
        float bearing;
        int myLocationTrackingMode;

        public MapView(Context context, string accessToken, string styleUrl) : base(context)
        {
        }

        // Raised when a user taps a marker; no input here reaches the map, so nothing raises it.
#pragma warning disable CS0067
        public event EventHandler<MarkerClickEventArgs> MarkerClick;
#pragma warning restore CS0067

        public event EventHandler<MyLocationTrackingModeChangeEventArgs> MyLocationTrackingModeChange;

        public LatLng CenterCoordinate { get; set; } = new LatLng(0, 0);

        public double ZoomLevel { get; set; }

        public bool MyLocationEnabled { get; set; }

        public bool RotateEnabled { get; set; } = true;

        public bool ScrollEnabled { get; set; } = true;

        public bool TiltEnabled { get; set; } = true;

        public bool CompassEnabled { get; set; } = true;

        public int MyBearingTrackingMode { get; set; }

        /// <summary>Setting a different mode raises MyLocationTrackingModeChange with the new mode.</summary>
        public int MyLocationTrackingMode
        {
            get => myLocationTrackingMode;
            set
            {
                if (value == myLocationTrackingMode)
                    return;
                myLocationTrackingMode = value;
                MyLocationTrackingModeChange?.Invoke(this, new MyLocationTrackingModeChangeEventArgs(value));
            }
        }

        public void SetBearing(float bearing)
        {
            this.bearing = bearing;
        }

        /// <summary>Moves the centre and sets the zoom in one step.</summary>
        public void SetCenterCoordinate(LatLngZoom centerCoordinate)
        {
            CenterCoordinate = new LatLng(centerCoordinate.Latitude, centerCoordinate.Longitude);
            ZoomLevel = centerCoordinate.Zoom;
        }

        /// <summary>Draws a line through the options' points as they are now.</summary>
        public Polyline AddPolyline(PolylineOptions polylineOptions)
        {
            var polyline = new Polyline(polylineOptions.Points) { MapView = this };
            polylines.Add(polyline);
            return polyline;
        }

        public Marker AddMarker(MarkerOptions markerOptions)
        {
            var marker = new Marker(markerOptions.Position) { MapView = this };
            markers.Add(marker);
            return marker;
        }

        public void RemoveAllAnnotations()
        {
            foreach (Annotation annotation in polylines.Cast<Annotation>().Concat(markers))
                annotation.MapView = null;
            polylines.Clear();
            markers.Clear();
        }

        internal void RemoveAnnotation(Annotation annotation)
        {
            if (annotation is Polyline polyline)
                polylines.Remove(polyline);
            else if (annotation is Marker marker)
                markers.Remove(marker);
            annotation.MapView = null;
        }

        // Activity lifecycle, forwarded by the host; a view with no tiles has nothing to start or stop.
        public void OnCreate(Bundle savedInstanceState)
        {
        }

        public void OnStart()
        {
        }

        public void OnResume()
        {
        }

        public void OnPause()
        {
        }

        public void OnStop()
        {
        }

        public void OnDestroy()
        {
        }

        public void OnLowMemory()
        {
        }

        public void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>
        /// What a user sees: "map: centre LAT,LNG zoom Z" (plus " bearing B" when rotated), then a
        /// "line: ..." row per line and a "marker: LAT,LNG" row per marker, separated by "\n".
        /// </summary>
        public override string ToString()
        {
            var text = new StringBuilder();
            text.Append("map: centre ").Append(Format(CenterCoordinate))
                .Append(" zoom ").Append(ZoomLevel.ToString("F1", CultureInfo.InvariantCulture));
            if (bearing != 0)
                text.Append(" bearing ").Append(bearing.ToString("F1", CultureInfo.InvariantCulture));
            foreach (Polyline polyline in polylines)
                text.Append("\nline: ").Append(string.Join(" ", polyline.Points.Select(Format)));
            foreach (Marker marker in markers)
                text.Append("\nmarker: ").Append(Format(marker.Position));
            return text.ToString();
        }

        static string Format(LatLng point) =>
            point == null ? "none" : string.Format(CultureInfo.InvariantCulture, "{0:F5},{1:F5}", point.Latitude, point.Longitude);

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }
        }

        public class MyLocationTrackingModeChangeEventArgs : EventArgs
        {
            public MyLocationTrackingModeChangeEventArgs(int p0)
            {
                P0 = p0;
            }

            public int P0 { get; }
        }
    }
}
