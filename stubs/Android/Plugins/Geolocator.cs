// Stand-in for Xam.Plugin.Geolocator (and its Abstractions): the phone's GPS. While listening,
// each fix the phone receives (the `gps LAT LNG` command) raises PositionChanged.
using System;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position()
        {
        }

        public Position(Position position)
        {
            Timestamp = position.Timestamp;
            Latitude = position.Latitude;
            Longitude = position.Longitude;
            Altitude = position.Altitude;
            AltitudeAccuracy = position.AltitudeAccuracy;
            Accuracy = position.Accuracy;
            Heading = position.Heading;
            Speed = position.Speed;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        bool AllowsBackgroundUpdates { get; set; }
        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;
        Task<bool> StartListeningAsync(int minTime, double minDistance, bool includeHeading = false);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        static Geolocator current = new Geolocator();

        public static IGeolocator Current => current;

        internal static Geolocator Device => current;

        internal static void Reset() => current = new Geolocator();
    }

    class Geolocator : IGeolocator
    {
        public double DesiredAccuracy { get; set; }
        public bool IsListening { get; private set; }
        public bool AllowsBackgroundUpdates { get; set; }
        public event EventHandler<PositionEventArgs> PositionChanged;
        public event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>
        /// minTime, minDistance and includeHeading are ignored here, so no fix is throttled by time
        /// or distance since the last one.
        /// </summary>
        public Task<bool> StartListeningAsync(int minTime, double minDistance, bool includeHeading = false)
        {
            IsListening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }

        /// <summary>
        /// A fix timestamped now; nobody hears it unless the app is listening.
        /// </summary>
        internal void Fix(double latitude, double longitude)
        {
            // A fix carries no altitude, heading or speed, and reports DesiredAccuracy as its
            // accuracy.
            if (IsListening)
                PositionChanged?.Invoke(this, new PositionEventArgs(new Position { Latitude = latitude, Longitude = longitude, Timestamp = DateTimeOffset.Now, Accuracy = DesiredAccuracy }));
        }
    }
}
