/*
 * Drives live tracking for a selected contact. Turning Tracking on resets the distance, starts a
 * stopwatch and starts a one-second UI timer. Each tick refreshes the elapsed-time text and, for
 * hourly rates, the earnings. Each position update adds the distance from the previous fix and
 * refreshes the distance text and, for distance rates, the earnings. SelectedContact must be set
 * before tracking, because ticks and updates read its rate.
 */
using Mapbox.Geometry;
using Plugin.Geolocator.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    using Position = Plugin.Geolocator.Abstractions.Position;

    public class MapViewModel : BaseViewModel
    {
        protected int _ContactIdx;
        protected ObservableCollection<Contact> _ContactList;
        protected Contact _SelectedContact;

        /// <summary>
        /// Keeps its elapsed time after Stop, so Duration and Earned stay readable once tracking
        /// ends.
        /// </summary>
        protected Stopwatch Timer;
        protected bool _Tracking = false;
        /// <summary>
        /// The previous fix. It is updated on every call, so the first update after tracking starts
        /// measures from the last position seen before the start.
        /// </summary>
        protected Position LastPosition;

        /// <summary>
        /// Accumulated distance in metres.
        /// </summary>
        protected double _Distance;
        protected string _DistanceTracked;
        protected string _TimeTracked;
        protected string _EarnTracked;

        protected string _TrackLabelText;
        protected Color _TrackLabelColor;

        public MapViewModel() {
            this.ContactList = new ObservableCollection<Contact>();
        }

        public int ContactIdx
        {
            get { return _ContactIdx; }
            set {
                _ContactIdx = value;
                RaisePropertyChanged("ContactIdx");
            }
        }

        public ObservableCollection<Contact> ContactList
        {
            get { return _ContactList; }
            set {
                _ContactList = value;
                RaisePropertyChanged("ContactList");
            }
        }

        public Contact SelectedContact
        {
            get { return _SelectedContact; }
            set {
                _SelectedContact = value;
                RaisePropertyChanged("SelectedContact");

                // Earned reads the contact's rate, so earnings are only refreshed once a contact
                // is chosen.
                if (SelectedContact != null)
                {
                    this.EarnTracked = string.Format("{0:C}", this.Earned);
                }
            }
        }

        public bool Idle { get { return !this.Tracking; } }

        public bool Tracking
        {
            get { return _Tracking; }
            set {
                if (value == true)
                {
                    // Distance, stopwatch and timer are reset only on the off-to-on transition.
                    // Setting true while already tracking does not start a second timer.
                    if (_Tracking != value)
                    {
                        Distance = 0.0;
                        if (App.Units == Units.Standard) {
                            DistanceTracked = "0 ft";
                        } else {
                            DistanceTracked = "0 m";
                        }
                        Timer = Stopwatch.StartNew();
                        // The timer repeats for as long as SecondTick returns true.
                        Device.StartTimer(new TimeSpan(0, 0, 1), SecondTick);
                    }
                    TrackLabelText = "Stop Tracking";
                    TrackLabelColor = Constants.Primary;
                    // The time and earnings texts are reset on every true assignment, including a
                    // repeat one.
                    TimeTracked = "0 s";
                    EarnTracked = string.Format("{0:C}", 0);
                }
                else {
                    // The stopwatch is null if tracking was never started.
                    Timer?.Stop();
                    TrackLabelText = "Start Tracking";
                    TrackLabelColor = Color.Green;
                }
                // The flag is stored only after the branches, so the transition check above
                // compares against the old value.
                _Tracking = value;
                RaisePropertyChanged("Tracking");
                RaisePropertyChanged("Idle");
            }
        }

        /// <summary>
        /// Builds the elapsed text from the largest nonzero unit down, and drops seconds once an
        /// hour is reached. For example, 45 s gives "45 s", 2 m 3 s gives "2 m 3 s", and 1 h 5 m 30
        /// s gives "1 h 5 m".
        /// </summary>
        bool SecondTick()
        {
            var ts = Timer.Elapsed;
            var els = new List<string>();
            if (ts.Days > 0)
            {
                els.Add(string.Format("{0} d", ts.Days));
            }
            if (ts.Hours > 0 || ts.Days > 0)
            {
                els.Add(string.Format("{0} h", ts.Hours));
            }
            if (ts.Minutes > 0 || ts.Hours > 0 || ts.Days > 0)
            {
                els.Add(string.Format("{0} m", ts.Minutes));
            }
            if (ts.Hours < 1 && ts.Days == 0) {
                els.Add(string.Format("{0:F0} s", ts.Seconds));
            }
            TimeTracked = string.Join(" ", els);

            // Only hourly rates change every second. Distance earnings are refreshed in
            // UpdatePosition instead.
            if (SelectedContact.RateType == RateType.Hourly)
            {
                EarnTracked = string.Format("{0:C}", this.Earned);
            }

            // Returning false after tracking is turned off stops the repeating timer on the next
            // tick.
            return Tracking;
        }

        public double Distance
        {
            get { return _Distance; }
            set
            {
                _Distance = value;
                RaisePropertyChanged("Distance");
            }
        }

        public double Duration {
            // Elapsed seconds, or 0 before the first start.
            get { return Timer?.Elapsed.TotalSeconds ?? 0.0; }
        }

        public decimal Earned {
            get {
                // Hourly rates use seconds / 3600 × rate, so 5400 s at 20 gives 30. Distance rates
                // use metres / 1000 × rate. Any other rate type pays the rate once as a flat
                // amount.
                return (decimal)((SelectedContact.RateType == RateType.Hourly) ? (this.Duration / 3600.0) :
                    (SelectedContact.RateType == RateType.Distance) ? (this.Distance / 1000.0) : 1) * SelectedContact.Rate;
            }
        }

        public void UpdatePosition(Position p) {
            // Distance only accrues while tracking and once a previous fix exists.
            if (Tracking && LastPosition != null)
            {
                var latlng = new LatLng(p.Latitude, p.Longitude);
                var latlng2 = new LatLng(LastPosition.Latitude, LastPosition.Longitude);
                // The distance is added in metres, which the conversion below relies on.
                Distance += latlng.DistanceTo(latlng2);
                var dts = Distance;

                if (App.Units == Units.Standard)
                {
                    // In standard units, values over 500 ft switch to miles. For example, 300 m ≈
                    // 984 ft, which becomes 0.19 mi and shows as "0.2 mi", while 100 m shows as
                    // "328 ft".
                    dts *= 3.28084; //m to ft
                    if (dts > 500)
                    {
                        dts /= 5280;
                        if (dts > 10)
                        {
                            DistanceTracked = string.Format("{0:F0} mi", dts);
                        } else
                        {
                            DistanceTracked = string.Format("{0:F1} mi", dts);
                        }
                    } else
                    {
                        DistanceTracked = string.Format("{0:F0} ft", dts);
                    }
                } else if (dts >= 500)
                {
                    dts /= 1000.0;
                    if (dts < 10)
                    {
                        DistanceTracked = string.Format("{0:F1} km", dts);
                    }
                    else
                    {
                        DistanceTracked = string.Format("{0:F0} km", dts);
                    }

                } else
                {
                    DistanceTracked = string.Format("{0:F0} m", dts);
                }
                if (SelectedContact.RateType == RateType.Distance)
                {
                    EarnTracked = string.Format("{0:C}", this.Earned);
                }
            }

            // The fix is stored even when not tracking, so the next segment always starts from the
            // most recent position.
            LastPosition = p;
        }

        public string DistanceTracked
        {
            get { return _DistanceTracked; }
            set
            {
                _DistanceTracked = value;
                RaisePropertyChanged("DistanceTracked");
            }
        }

        public string TimeTracked
        {
            get { return _TimeTracked; }
            set
            {
                _TimeTracked = value;
                RaisePropertyChanged("TimeTracked");
            }
        }

        public string EarnTracked
        {
            get { return _EarnTracked; }
            set
            {
                _EarnTracked = value;
                RaisePropertyChanged("EarnTracked");
            }
        }

        public string TrackLabelText
        {
            get { return _TrackLabelText; }
            set
            {
                _TrackLabelText = value;
                RaisePropertyChanged("TrackLabelText");
            }
        }

        public Color TrackLabelColor
        {
            // Green while idle and the primary colour while tracking, as set by the Tracking
            // setter.
            get { return _TrackLabelColor; }
            set
            {
                _TrackLabelColor = value;
                RaisePropertyChanged("TrackLabelColor");
            }
        }
    }
}
