// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.geometry.LatLng) as C# sees it.
using System;

namespace Mapbox.Geometry
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>Mean earth radius in metres (IUGG).</summary>
        const double EarthRadius = 6371008.8;

        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        /// <summary>Great-circle (haversine) distance to other, in metres.</summary>
        public double DistanceTo(LatLng other)
        {
            double lat1 = Latitude * Math.PI / 180, lat2 = other.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1;
            double dLng = (other.Longitude - Longitude) * Math.PI / 180;
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                     + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }
    }
}
