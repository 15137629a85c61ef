/*
 * Defines a map view for shared code that does no drawing itself. Each call on MapBoxControl
 * becomes an event, and the subscribers to those events do the map work, create overlays and
 * report tracking state back through RaiseTrackingChanged. Direction, center, zoom and style are
 * bindable properties, so pages can bind them and subscribers can watch them change. Bounds is a
 * mutable latitude/longitude box that grows one point at a time through Include and is handed over
 * with SetBounds. PolylineEventArgs and MarkerEventArgs each carry one overlay for the add and
 * remove events.
 */
using Plugin.Geolocator.Abstractions;
using System;
using Xamarin.Forms;
using Welvenix.Werk.CrossPlatform.Views;
using Welvenix.Werk.CrossPlatform.Events;

namespace Welvenix.Werk.CrossPlatform.Controls
{
    public class PolylineEventArgs : EventArgs
    {
        public Polyline Polyline { get; set; }
    }

    public class MarkerEventArgs : EventArgs
    {
        public Marker Marker { get; set; }
    }

    public class Bounds
    {
        public Position High { get; set; }
        public Position Low { get; set; }


        /// <summary>
        /// Copies both corners into new Position objects, so later Include calls change only this
        /// box and never the positions passed in.
        /// </summary>
        public Bounds(Position high, Position low)
        {
            High = new Position() { Latitude = high.Latitude, Longitude = high.Longitude };
            Low = new Position() { Latitude = low.Latitude, Longitude = low.Longitude };

        }

        /// <summary>
        /// Widens the box just enough to contain a, checking each axis on its own. With High (10,
        /// 20) and Low (0, 0), Include at (12, -5) raises High's latitude and lowers Low's
        /// longitude, giving High (12, 20) and Low (0, -5). The else-if relies on High being at
        /// least Low on each axis, so the constructor must receive the corners in that order.
        /// </summary>
        public void Include(Position a)
        {
            if (a.Latitude > High.Latitude)
            {
                High.Latitude = a.Latitude;
            } else if (a.Latitude < Low.Latitude)
            {
                Low.Latitude = a.Latitude;
            }

            if (a.Longitude > High.Longitude)
            {
                High.Longitude = a.Longitude;
            } else if (a.Longitude < Low.Longitude)
            {
                Low.Longitude = a.Longitude;
            }
        }
    }

    public class MapBoxControl : View, IMapControl
    {
        /// <summary>
        /// The defaults are direction 0, center at latitude 0 and longitude 0, and zoom level 15,
        /// plus a default style URL. Values are read and written through the wrapper properties at
        /// the end of the class.
        /// </summary>
        public static readonly BindableProperty DirectionProperty = BindableProperty.Create<MapBoxControl, double>(p => p.Direction, 0);
        public static readonly BindableProperty CenterCoordinateProperty = BindableProperty.Create<MapBoxControl, Plugin.Geolocator.Abstractions.Position>(p => p.CenterCoordinate, new Plugin.Geolocator.Abstractions.Position { Latitude = 0, Longitude = 0 });
        public static readonly BindableProperty ZoomLevelProperty = BindableProperty.Create<MapBoxControl, double>(p => p.ZoomLevel, 15);
        public static readonly BindableProperty StyleUrlProperty = BindableProperty.Create<MapBoxControl, string>(p => p.StyleUrl, "mapbox://styles/mapbox/emerald-v8");

        /// <summary>
        /// This is a constant true, and no code here changes it.
        /// </summary>
        public bool SelfTracking
        {
            get { return true;  }
        }

        //draw results
        public event EventHandler OnStart;
        public event EventHandler OnStop;
        public event EventHandler OnCreate;
        public event EventHandler OnDestroy;
        public event EventHandler OnSaveInstanceState;
        public event EventHandler OnPause;
        public event EventHandler OnResume;
        public event EventHandler OnLowMemory;

        public event EventHandler ClearPolylines;

        public event EventHandler<PolylineAddPointEventArgs> AddPointToPolylineEvent;

        public event PolylineEventHandler AddPolyline;
        public event PolylineEventHandler RemovePolyline;
        public event MarkerEventHandler AddMarker;
        public event MarkerEventHandler RemoveMarker;

        public event EventHandler OnInvalidate;
        public event BoundsEventHandler OnSetBounds;

        //create overlays
        public event CreatePolylineEventHandler CreatePolylineEvent;
        public event CreateMarkerEventHandler CreateMarkerEvent;

        //configure gps 
        public event TrackingEventHandler PositionTrackingEnabled;
        public event TrackingEventHandler BearingTrackingEnabled;
        /// <summary>
        /// This is changed only by RaiseTrackingChanged.
        /// </summary>
        public bool IsTracking { get; private set; }

            public event EventHandler<bool> TrackingChanged;

        /// <summary>
        /// The subscriber that actually starts or stops tracking calls this. IsTracking is set
        /// before TrackingChanged fires, so handlers already read the new state.
        /// </summary>
        public void RaiseTrackingChanged(bool enabled)
        {
            this.IsTracking = enabled;
            if (TrackingChanged != null)
                TrackingChanged(this, enabled);
        }

        /// <summary>
        /// This only asks for tracking and leaves IsTracking unchanged until RaiseTrackingChanged
        /// is called. With no subscriber, the request is dropped.
        /// </summary>
        public void EnablePositionTracking(bool val)
        {
            if (PositionTrackingEnabled != null)
            {
                PositionTrackingEnabled(this, val);
            }
        }
        public void EnableBearingTracking(bool val)
        {
            if (BearingTrackingEnabled != null)
            {
                BearingTrackingEnabled(this, val);
            }
        }

        /// <summary>
        /// Unlike EnablePositionTracking and AddPointToPolyline, the Raise methods and SetBounds
        /// invoke their event without a null check. A handler must therefore be subscribed before
        /// any of them is called.
        /// </summary>
        public void RaiseAddMarker(Marker m)
        {
            AddMarker(this, new MarkerEventArgs { Marker = m });
        }

        public void RaiseRemoveMarker(Marker m)
        {
            RemoveMarker(this, new MarkerEventArgs { Marker = m });
        }


        /// <summary>
        /// The event args constructor takes the polyline first, the reverse of this method's
        /// parameter order.
        /// </summary>
        public void AddPointToPolyline(Plugin.Geolocator.Abstractions.Position p, Polyline poly)
        {
            if (AddPointToPolylineEvent != null)
            {
                AddPointToPolylineEvent(this, new PolylineAddPointEventArgs(poly,p));
            }
        }

        /// <summary>
        /// Asks the subscriber to build a polyline and returns it, or returns null when nobody is
        /// subscribed. With several subscribers, the delegate call returns the last handler's
        /// result.
        /// </summary>
        public Polyline CreatePolyline()
        {
            if (CreatePolylineEvent != null)
            {
                return CreatePolylineEvent(this, EventArgs.Empty);
            }
            return null;
        }

        /// <summary>
        /// Follows the same contract as CreatePolyline, but for markers.
        /// </summary>
        public Marker CreateMarker()
        {
            if (CreateMarkerEvent != null)
            {
                return CreateMarkerEvent(this, EventArgs.Empty);
            }
            return null;
        }

        public void RaiseAddPolyline(Polyline p)
        {
            AddPolyline(this, new PolylineEventArgs { Polyline = p });
        }

        public void RaiseClearPolylines()
        {
            ClearPolylines(this, EventArgs.Empty);
        }

        public void RaiseRemovePolyline(Polyline p)
        {
            RemovePolyline(this, new PolylineEventArgs { Polyline = p });
        }

        /// <summary>
        /// Passes App.SaveInstanceStateEventArgs instead of EventArgs.Empty; MainActivity.OnCreate
        /// fills it with the launch bundle.
        /// </summary>
        public void RaiseOnCreate()
        {
            OnCreate(this, App.SaveInstanceStateEventArgs);
        }

        public void SetBounds(Bounds b)
        {
            OnSetBounds(this, new BoundsEventArgs { Bounds = b });
        }

        public void RaiseOnDestroy()
        {
            OnDestroy(this, EventArgs.Empty);
        }

        public void RaiseOnStart()
        {
            OnStart(this, EventArgs.Empty);
        }

        public void RaiseOnStop()
        {
            OnStop(this, EventArgs.Empty);
        }

        public void RaiseOnResume()
        {

            OnResume(this, EventArgs.Empty);
        }

        public void RaiseOnPause()
        {
            OnPause(this, EventArgs.Empty);
        }

        public void RaiseOnLowMemory()
        {
            OnLowMemory(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike the other lifecycle methods, this forwards the caller's args unchanged.
        /// </summary>
        public void RaiseOnSaveInstanceState(EventArgs e)
        {
            OnSaveInstanceState(this, e);
        }
        public void RaiseInvalidate()
        {
            OnInvalidate(this, EventArgs.Empty);
        }

        public double Direction
        {
            get { return (double)GetValue(DirectionProperty); }
            set { SetValue(DirectionProperty, value); }
        }

        public Plugin.Geolocator.Abstractions.Position CenterCoordinate
        {
            get { return (Plugin.Geolocator.Abstractions.Position) GetValue(CenterCoordinateProperty); }
            set { SetValue(CenterCoordinateProperty, value); }
        }

        public double ZoomLevel
        {
            get { return (double) GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        public string StyleUrl
        {
            get { return (string)GetValue(StyleUrlProperty); }
            set { SetValue(StyleUrlProperty, value); }
        }
    }
}
