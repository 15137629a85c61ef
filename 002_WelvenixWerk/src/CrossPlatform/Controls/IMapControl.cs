/*
 * Event contract between a shared map view and the platform code that draws it. Most Raise*
 * methods pair with an event of the same purpose: lifecycle, marker and polyline add or remove,
 * bounds, invalidation and tracking. The CreatePolylineEvent and CreateMarkerEvent delegates
 * return objects, so a platform handler can hand back its own Polyline and Marker subclasses. The
 * properties carry the view state that the Android renderer copies onto the native map.
 */
using System;

using Welvenix.Werk.CrossPlatform.Events;
using Welvenix.Werk.CrossPlatform.Views;

using Plugin.Geolocator.Abstractions;

namespace Welvenix.Werk.CrossPlatform.Controls
{
    public delegate void MarkerEventHandler(object sender, MarkerEventArgs args);

    public delegate void PolylineEventHandler(object sender, PolylineEventArgs args);

    public delegate void TrackingEventHandler(object sender, bool enabled);

    /// <summary>
    /// Return-value delegate: if several handlers are attached, invoking it yields only the last
    /// handler's result.
    /// </summary>
    public delegate Polyline CreatePolylineEventHandler(object sender, EventArgs args);

    public delegate Marker CreateMarkerEventHandler(object sender, EventArgs args);

    public interface IMapControl
    {
        bool SelfTracking { get; }

        event EventHandler OnStart;

        event EventHandler OnStop;

        event EventHandler OnCreate;

        event EventHandler OnDestroy;

        event EventHandler OnSaveInstanceState;

        event EventHandler OnPause;

        event EventHandler OnResume;

        event EventHandler OnLowMemory;

        event EventHandler ClearPolylines;

        event PolylineEventHandler AddPolyline;

        event PolylineEventHandler RemovePolyline;

        event MarkerEventHandler AddMarker;

        event MarkerEventHandler RemoveMarker;

        event EventHandler OnInvalidate;

        event BoundsEventHandler OnSetBounds;

        event CreatePolylineEventHandler CreatePolylineEvent;

        event CreateMarkerEventHandler CreateMarkerEvent;

        event TrackingEventHandler PositionTrackingEnabled;

        event TrackingEventHandler BearingTrackingEnabled;

        bool IsTracking { get; }

        event EventHandler<bool> TrackingChanged;

        void RaiseTrackingChanged(bool enabled);

        void EnablePositionTracking(bool val);

        void EnableBearingTracking(bool val);

        void RaiseAddMarker(Marker m);

        void RaiseRemoveMarker(Marker m);

        Polyline CreatePolyline();

        Marker CreateMarker();

        void RaiseAddPolyline(Polyline p);

        void RaiseClearPolylines();

        void RaiseRemovePolyline(Polyline p);

        void RaiseOnCreate();

        void SetBounds(Bounds b);

        void RaiseOnDestroy();

        void RaiseOnStart();

        void RaiseOnStop();

        void RaiseOnResume();

        void RaiseOnPause();

        void RaiseOnLowMemory();

        /// <summary>
        /// The Android renderer casts create and save-state args to SaveInstanceStateEventArgs, so
        /// pass that type here.
        /// </summary>
        void RaiseOnSaveInstanceState(EventArgs e);

        void RaiseInvalidate();

        Double Direction { get; set; }

        /// <summary>
        /// A Geolocator Position; the Android renderer converts its latitude and longitude into a
        /// Mapbox LatLng.
        /// </summary>
        Plugin.Geolocator.Abstractions.Position CenterCoordinate { get; set; }

        /// <summary>
        /// Copied onto the native map when it changes; the Android renderer's bounds fitting also
        /// writes a computed zoom back here.
        /// </summary>
        Double ZoomLevel { get; set; }

        String StyleUrl { get; set; }
    }
}
