/*
 * Android renderer that draws a shared MapBoxControl with a native Mapbox MapView.
 * OnElementChanged builds and starts the MapView once, then moves every event subscription from
 * the old element to the new one. After that the shared control drives the map only through
 * events: lifecycle requests go to the MapView, create events return this renderer's nested
 * Polyline and Marker subclasses, and add and remove events turn their options into native
 * annotations. MarkerList links native markers back to shared ones for click dispatch.
 * RequestedTrackingMode holds the location tracking mode the map is kept in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

using Welvenix.Werk.CrossPlatform;
using Welvenix.Werk.CrossPlatform.Controls;
using Welvenix.Werk.CrossPlatform.Events;
using Welvenix.Werk.CrossPlatform.Views;
using Welvenix.Werk.Droid.Renderers;

using Mapbox.Annotations;
using Mapbox.Geometry;
using Mapbox.Views;

using Plugin.Geolocator.Abstractions;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using AColor = Android.Graphics.Color;
using AGeo = Mapbox.Geometry;
using AViews = Mapbox.Views;
using Point = Android.Graphics.Point;
using Polyline = Welvenix.Werk.CrossPlatform.Views.Polyline;
using Position = Plugin.Geolocator.Abstractions.Position;

[assembly: ExportRenderer(typeof(MapBoxControl), typeof(MapBoxRenderer))]

namespace Welvenix.Werk.Droid.Renderers
{
    public class MapBoxRenderer : ViewRenderer<MapBoxControl, MapView>
    {
        /// <summary>
        /// Values written to MyLocationTrackingMode and MyBearingTrackingMode. The None values turn
        /// tracking off; the others are used while tracking is on.
        /// </summary>
        private const int LocationTrackingNone = 0;
        private const int LocationTrackingFollow = 4;
        private const int BearingTrackingNone = 0;
        private const int BearingTrackingOn = 8;

        /// <summary>
        /// Platform polyline returned by OnCreatePolyline. The add and point handlers cast to this
        /// type, so any polyline passed to them must come from CreatePolyline.
        /// </summary>
        protected class Polyline : CrossPlatform.Views.Polyline
        {
            protected PolylineOptions _Options;

            public Polyline()
            {
                Options = new PolylineOptions();
                PropertyChanged += PropertyChangedHandler;
                LLPoints = new List<LatLng>();
            }

            /// <summary>
            /// Mapbox options that mirror this line's color, width and points; the add handlers
            /// pass them to Control.AddPolyline.
            /// </summary>
            public PolylineOptions Options
            {
                get { return _Options; }
                set { _Options = value; RaisePropertyChanged(); }
            }

            /// <summary>
            /// Native line drawn for this polyline, or null until it is first drawn; it is replaced
            /// on every redraw.
            /// </summary>
            protected Mapbox.Annotations.Polyline _MapBoxPolyline;
            public Mapbox.Annotations.Polyline MapBoxPolyline
            {
                get { return _MapBoxPolyline; }
                set { _MapBoxPolyline = value; RaisePropertyChanged(); }
            }

            public List<LatLng> LLPoints { get; set; }

            void OnPointsChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (Position p in e.NewItems)
                    {
                        Options.Points.Add(new LatLng(p.Latitude, p.Longitude));
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (Position p in e.OldItems)
                    {
                        Options.Points.RemoveAt(e.OldStartingIndex);
                    }
                }
            }

            /// <summary>
            /// Copies color and width into Options as they change. Property names are compared in
            /// lower case, so "Color" and "color" both match.
            /// </summary>
            public void PropertyChangedHandler(object sender, PropertyChangedEventArgs args)
            {
                if (Options == null) return;

                switch (args.PropertyName.ToLower())
                {
                    // Points are not copied here; OnElementAddPolyline and OnAddPointToPolyline
                    // write them into Options.
                    case "points":
                        break;

                    case "color":
                        // Converts the Forms color into the Android ARGB int that SetColor takes.
                        Options.SetColor(Color.ToAndroid().ToArgb());
                        break;

                    case "width":
                        Options.SetWidth(Width);
                        break;
                }
            }
        }

        /// <summary>
        /// Platform marker returned by OnCreateMarker. Its Options feed Control.AddMarker, and its
        /// Icon, when set, is applied once the native marker exists.
        /// </summary>
        protected class Marker : CrossPlatform.Views.Marker
        {
            protected MarkerOptions _Options;
            protected Mapbox.Annotations.Marker _MapBoxMarker;
            protected Icon _Icon;

            public Marker()
            {
                Options = new MarkerOptions();
                IconFactory.GetInstance(Forms.Context);
                PropertyChanged += PropertyChangedHandler;
            }

            public MarkerOptions Options
            {
                get { return _Options; }
                set { _Options = value; RaisePropertyChanged(); }
            }

            /// <summary>
            /// Native marker returned by AddMarker; OnMarkerClicked matches clicks against it by
            /// reference.
            /// </summary>
            public Mapbox.Annotations.Marker MapBoxMarker
            {
                get { return _MapBoxMarker; }
                set { _MapBoxMarker = value; RaisePropertyChanged(); }
            }

            public Icon Icon
            {
                get { return _Icon; }
                set { _Icon = value; RaisePropertyChanged(); }
            }

            /// <summary>
            /// Keeps the Options position in step with the shared Position. This name comparison is
            /// case-sensitive, unlike the one in the polyline handler.
            /// </summary>
            public void PropertyChangedHandler(object sender, PropertyChangedEventArgs args)
            {
                if (Options == null) return;

                if (args.PropertyName.CompareTo("Position") == 0) Options.SetPosition(new LatLng(Position.Latitude, Position.Longitude));
            }
        }

        /// <summary>
        /// The mode the map should stay in. OnLocationTrackingModeChanged sets it back whenever the
        /// map reports a different mode.
        /// </summary>
        private int RequestedTrackingMode;
        /// <summary>
        /// Markers now on the map, in the order added. Used to find the shared marker for a native
        /// click, and cleared along with all annotations.
        /// </summary>
        private List<Marker> MarkerList = new List<Marker>();

        /// <summary>
        /// Creates the native map only on the first call, when Control is null. It then removes
        /// every handler from the old element and attaches it to the new one, so a replaced element
        /// stops driving this map.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<MapBoxControl> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                // Starts in follow mode with scrolling and rotation off, the same state that
                // OnPositionTracking(true) sets.
                RequestedTrackingMode = LocationTrackingFollow;
                var mapView = new Mapbox.Views.MapView(Forms.Context, App.MapBoxApiKey, "mapbox://styles/mapbox/emerald-v8")
                {
                    CenterCoordinate = new AGeo.LatLng(Element.CenterCoordinate.Latitude, Element.CenterCoordinate.Longitude),
                    ZoomLevel = Element.ZoomLevel,
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
                    MyLocationEnabled = true,
                    RotateEnabled = false,
                    ScrollEnabled = false,
                    TiltEnabled = false,
                    CompassEnabled = false,
                    MyBearingTrackingMode = BearingTrackingNone,
                    MyLocationTrackingMode = LocationTrackingFollow
                };
                mapView.MarkerClick += OnMarkerClicked;
                mapView.MyLocationTrackingModeChange += OnLocationTrackingModeChanged;
                SetNativeControl(mapView);
                // The MapView needs the host lifecycle forwarded to it. Here it is created with no
                // saved state and started; later lifecycle calls arrive through the element's
                // events.
                mapView.OnCreate(null);
                mapView.OnStart();
            }
            if (e.OldElement != null)
            {
                e.OldElement.OnPause -= OnElementPauseRequested;
                e.OldElement.OnResume -= OnElementResumeRequested;
                e.OldElement.OnStart -= OnElementStartRequested;
                e.OldElement.OnStop -= OnElementStopRequested;
                e.OldElement.OnCreate -= OnElementCreateRequested;
                e.OldElement.OnDestroy -= OnElementDestroyRequested;
                e.OldElement.OnSaveInstanceState -= OnElementSaveInstanceStateRequested;
                e.OldElement.OnLowMemory -= OnElementLowMemoryRequested;

                e.OldElement.AddMarker -= OnElementAddMarker;
                e.OldElement.RemoveMarker -= OnElementRemoveMarker;

                e.OldElement.AddPolyline -= OnElementAddPolyline;
                e.OldElement.RemovePolyline -= OnElementRemovePolyline;
                e.OldElement.OnInvalidate -= OnInvalidate;
                e.OldElement.OnSetBounds -= OnSetBounds;
                e.OldElement.ClearPolylines -= OnElementClearPolylines;
                e.OldElement.PositionTrackingEnabled -= OnPositionTracking;
                e.OldElement.BearingTrackingEnabled -= OnBearingTracking;

                e.OldElement.CreatePolylineEvent -= OnCreatePolyline;
                e.OldElement.CreateMarkerEvent -= OnCreateMarker;
                e.OldElement.AddPointToPolylineEvent -= OnAddPointToPolyline;
            }

            if (e.NewElement != null)
            {
                e.NewElement.OnPause += OnElementPauseRequested;
                e.NewElement.OnResume += OnElementResumeRequested;
                e.NewElement.OnStart += OnElementStartRequested;
                e.NewElement.OnStop += OnElementStopRequested;
                e.NewElement.OnCreate += OnElementCreateRequested;
                e.NewElement.OnDestroy += OnElementDestroyRequested;
                e.NewElement.OnSaveInstanceState += OnElementSaveInstanceStateRequested;
                e.NewElement.OnLowMemory += OnElementLowMemoryRequested;

                e.NewElement.AddMarker += OnElementAddMarker;
                e.NewElement.RemoveMarker += OnElementRemoveMarker;

                e.NewElement.AddPolyline += OnElementAddPolyline;
                e.NewElement.RemovePolyline += OnElementRemovePolyline;
                e.NewElement.OnInvalidate += OnInvalidate;
                e.NewElement.OnSetBounds += OnSetBounds;
                e.NewElement.ClearPolylines += OnElementClearPolylines;
                e.NewElement.PositionTrackingEnabled += OnPositionTracking;
                e.NewElement.BearingTrackingEnabled += OnBearingTracking;

                e.NewElement.CreatePolylineEvent += OnCreatePolyline;
                e.NewElement.CreateMarkerEvent += OnCreateMarker;
                e.NewElement.AddPointToPolylineEvent += OnAddPointToPolyline;
            }
        }

        /// <summary>
        /// The map can report a mode other than the requested one; when it does, the requested mode
        /// is set again. If that assignment raises this event once more, the modes then match and
        /// nothing further happens.
        /// </summary>
        private void OnLocationTrackingModeChanged(object sender, MapView.MyLocationTrackingModeChangeEventArgs e)
        {
            if (e.P0 != RequestedTrackingMode)
            {
                Control.MyLocationTrackingMode = RequestedTrackingMode;
            }
        }

        /// <summary>
        /// Returns this renderer's Polyline subclass so that later add and point events can cast it
        /// back.
        /// </summary>
        protected CrossPlatform.Views.Polyline OnCreatePolyline(object sender, System.EventArgs args)
        {
            return new Polyline();
        }

        protected CrossPlatform.Views.Marker OnCreateMarker(object sender, System.EventArgs args)
        {
            return new Marker();
        }

        /// <summary>
        /// Following the user's position conflicts with manual panning, so scrolling and rotation
        /// are off while tracking and back on when it stops. The mode is stored first so
        /// OnLocationTrackingModeChanged keeps enforcing it.
        /// </summary>
        protected void OnPositionTracking(object sender, bool val)
        {
            Control.RotateEnabled = !val;
            Control.ScrollEnabled = !val;
            RequestedTrackingMode = val ? LocationTrackingFollow : LocationTrackingNone;
            Control.MyLocationTrackingMode = RequestedTrackingMode;
        }

        protected void OnBearingTracking(object sender, bool val)
        {
            Control.MyBearingTrackingMode = val ? BearingTrackingOn : BearingTrackingNone;
        }

        protected void OnInvalidate(object sender, EventArgs e)
        {
            Control.Invalidate();
        }

        /// <summary>
        /// The native line is built from a snapshot of Options, so each new point removes the drawn
        /// line and adds a fresh one. After the first point nothing is drawn because the count is
        /// 1; after the second, AddPolyline draws the segment; each later point redraws the whole
        /// line.
        /// </summary>
        private void OnAddPointToPolyline(object sender, PolylineAddPointEventArgs e)
        {
            var poly = e.Poly as Polyline;
            poly.Options.Add(new LatLng(e.Point.Latitude, e.Point.Longitude));
            // Null before the line has first been drawn, so the removal is skipped then.
            poly.MapBoxPolyline?.Remove();
            if (poly.Options.Points.Count > 1)
            {
                poly.MapBoxPolyline = Control.AddPolyline(poly.Options);
            }
        }

        /// <summary>
        /// Rebuilds Options.Points from the shared Points before drawing. Clearing first means a
        /// polyline added again does not get its points twice.
        /// </summary>
        protected void OnElementAddPolyline(object sender, PolylineEventArgs e)
        {
            Polyline poly = e.Polyline as Polyline;
            poly.Options.Points.Clear();
            foreach (Position p in poly.Points)
            {
                poly.Options.Add(new LatLng(p.Latitude, p.Longitude));
            }
            poly.MapBoxPolyline = Control.AddPolyline(poly.Options);
        }

        /// <summary>
        /// The icon is not part of the options passed here, so it is set on the native marker after
        /// AddMarker returns.
        /// </summary>
        protected void OnElementAddMarker(object sender, MarkerEventArgs e)
        {
            Marker mark = (e.Marker as Marker);
            mark.MapBoxMarker = Control.AddMarker(mark.Options);
            if (mark.Icon != null) mark.MapBoxMarker.Icon = mark.Icon;

            // Recorded so that OnMarkerClicked can map the native marker back to this one.
            MarkerList.Add(mark);
        }

        /// <summary>
        /// Looks up the clicked native marker by reference; a click on a marker not in MarkerList
        /// finds null and is ignored.
        /// </summary>
        protected void OnMarkerClicked(object sender, MapView.MarkerClickEventArgs args)
        {
            var mark = MarkerList.Find(m => m.MapBoxMarker == args.Marker);
            mark?.RaiseMarkerClicked();
        }

        protected void OnElementRemoveMarker(object sender, MarkerEventArgs e)
        {
            // Precondition: the marker was added through OnElementAddMarker, so MapBoxMarker is
            // set.
            Marker mark = e.Marker as Marker;
            mark.MapBoxMarker.Remove();
            MarkerList.Remove(mark);
        }

        protected void OnElementClearPolylines(object sender, EventArgs e)
        {
            // RemoveAllAnnotations clears markers as well as lines, so MarkerList is emptied too,
            // keeping the click lookup in step.
            Control.RemoveAllAnnotations();
            MarkerList.Clear();
        }

        protected void OnElementRemovePolyline(object sender, PolylineEventArgs e)
        {
            Polyline poly = e.Polyline as Polyline;
            // Null-conditional because a polyline that never reached two points was never drawn.
            poly.MapBoxPolyline?.Remove();
        }

        protected void ToLatLng(PolylineOptions options, List<CrossPlatform.Position> geo)
        {
            foreach (CrossPlatform.Position p in geo)
            {
                options.Add(new LatLng(p.Latitude, p.Longitude));
            }
        }

        protected void OnElementAddMarker(object sender, EventArgs a)
        {
        }

        /// <summary>
        /// Pushes center, zoom and bearing from the element to the map; other properties are
        /// ignored, and nothing happens before the map exists.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element == null || Control == null)
            {
                return;
            }

            if (e.PropertyName == MapBoxControl.CenterCoordinateProperty.PropertyName)
            {
                Control.CenterCoordinate = new AGeo.LatLng(Element.CenterCoordinate.Latitude, Element.CenterCoordinate.Longitude);
            }
            else if (e.PropertyName == MapBoxControl.ZoomLevelProperty.PropertyName)
            {
                Control.ZoomLevel = Element.ZoomLevel;
            }
            else if (e.PropertyName == MapBoxControl.DirectionProperty.PropertyName)
            {
                // SetBearing takes a float, so the double Direction is narrowed.
                Control.SetBearing((float)Element.Direction);
            }
        }

        /// <summary>
        /// Lifecycle forwarders: each passes the element's request to the MapView method of the
        /// same name, and does nothing while the map does not exist.
        /// </summary>
        private void OnElementStartRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnStart();
        }

        private void OnElementStopRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnStop();
        }

        private void OnElementCreateRequested(object sender, EventArgs e)
        {
            // Create and save requests must carry SaveInstanceStateEventArgs; the cast runs before
            // the Control check, so any other args type throws even when there is no map.
            var args = (SaveInstanceStateEventArgs)e;
            if (Control != null)
                Control.OnCreate(args.SaveInstanceState);
        }

        private void OnElementPauseRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnPause();
        }

        private void OnElementResumeRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnResume();
        }

        private void OnElementDestroyRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnDestroy();
        }

        private void OnElementLowMemoryRequested(object sender, EventArgs e)
        {
            if (Control != null)
                Control.OnLowMemory();
        }

        private void OnElementSaveInstanceStateRequested(object sender, EventArgs e)
        {
            // Same cast rule as for create; the MapView saves its state into
            // args.SaveInstanceState.
            var args = (SaveInstanceStateEventArgs)e;
            if (Control != null)
                Control.OnSaveInstanceState(args.SaveInstanceState);
        }

        /// <summary>
        /// Fits the map to a bounding box. It turns the box's size into metres per screen pixel,
        /// derives a zoom from that, and centres on the midpoint of the box.
        /// </summary>
        private void OnSetBounds(object sender, BoundsEventArgs args)
        {
            var box = args.Bounds;

            // Takes the distance from the Low corner to the High corner and widens it by 10
            // percent as a margin; a 1000 m span becomes 1100 m.
            double mapWidthInMeters = PositionUtils.Distance(box.Low, box.High) * 1.1d;

            // get screen dimensions
            Display display = (Forms.Context as MainActivity).WindowManager.DefaultDisplay;
            Point size = new Point();
            display.GetSize(size);
            // Only the width is used, so the zoom fits the horizontal extent.
            int screenWidthInPixels = size.X;
            // With 1100 m across a 1080 px wide display, this is about 1.02 m per pixel.
            double metersPerPixel = mapWidthInMeters / screenWidthInPixels;

            // get the zoom level
            double latitude = (box.Low.Latitude + box.High.Latitude) / 2;
            // Standard web-map zoom: log2 of the scaled ground circumference at this latitude per
            // metre-per-pixel, minus 8 for 256 px tiles. At the equator with 1.02 m/px this gives
            // about 17.2.
            double zoomScale = Math.Log((2 * Math.PI * PositionUtils.Radius * Math.Cos(latitude * Math.PI / 180)) / metersPerPixel, 2) - 8;
            // The centre is the plain average of the two corners' latitudes and longitudes.
            var latLngZoom = new LatLngZoom((box.Low.Latitude + box.High.Latitude) / 2, (box.Low.Longitude + box.High.Longitude) / 2, zoomScale);

            // set the zoom level, and keep the element's in step so a later ZoomLevel takes effect
            Control.SetCenterCoordinate(latLngZoom);
            Element.ZoomLevel = zoomScale;
        }
    }
}
