/*
 * Spherical geometry on latitude and longitude in degrees, using Radius meters as the sphere size:
 * great-circle distance, a point moved by a distance and bearing, and headings in [0, 360).
 * PolylineEncode and PolylineDecode turn a path into compact text and back, storing each point as
 * a 1e-5-degree offset from the one before.
 */
using System;
using System.Collections.Generic;

namespace Welvenix.Werk.CrossPlatform
{
    public class PositionUtils
    {
        public static double Radius = 6378137; // approximately Earth's radius in meters

        /// <summary>
        /// Haversine distance in meters; one degree of latitude gives 6378137 × π/180 ≈ 111,319 m.
        /// Math.Min stops rounding from pushing the root past 1, where Asin would return NaN.
        /// </summary>
        public static double Distance(Plugin.Geolocator.Abstractions.Position pos1,
                                      Plugin.Geolocator.Abstractions.Position pos2)
        {
            var lat =  PositionUtils.ToRadian(pos2.Latitude - pos1.Latitude);
            var lng = PositionUtils.ToRadian(pos2.Longitude - pos1.Longitude);
            var h1 = Math.Sin(lat / 2) * Math.Sin(lat / 2) +
                     Math.Cos(PositionUtils.ToRadian(pos1.Latitude)) * Math.Cos(PositionUtils.ToRadian(pos2.Latitude)) *
                     Math.Sin(lng / 2) * Math.Sin(lng / 2);
            var h2 = 2.0 * Math.Asin(Math.Min(1, Math.Sqrt(h1)));
            return PositionUtils.Radius * h2;
        }

        /// <summary>
        /// Distance is in meters, but bearing goes into Sin and Cos unconverted, so it is taken in
        /// radians, unlike the degrees that Heading returns. Fields other than latitude and
        /// longitude are copied from p.
        /// </summary>
        public static Position AddDistanceInDirection(Plugin.Geolocator.Abstractions.Position p, double distance, double bearing)
        {
            var lat = PositionUtils.ToRadian(p.Latitude);
            var lng = PositionUtils.ToRadian(p.Longitude);
            var x1 = distance / PositionUtils.Radius;
            var lat2 = Math.Asin(Math.Sin(lat) * Math.Cos(x1) + Math.Cos(lat) * Math.Sin(x1) * Math.Cos(bearing));
            var lng2 = lng + Math.Atan2(Math.Sin(bearing) * Math.Sin(x1) * Math.Cos(lat), Math.Cos(x1) - Math.Sin(lat) * Math.Sin(lat2));
            return new Position(p) { Latitude = PositionUtils.ToDegrees(lat2), Longitude = PositionUtils.ToDegrees(lng2) };
        }

        public static double ToRadian(double val)
        {
            return (Math.PI / 180) * val;
        }

        public static double ToDegrees(double val)
        {
            return 180 * val / Math.PI;
        }

        /// <summary>
        /// Averages the heading into c and the heading out of c by summing unit vectors, so 350°
        /// and 10° average to 0°, not 180°.
        /// </summary>
        public static double Heading(Plugin.Geolocator.Abstractions.Position p, Plugin.Geolocator.Abstractions.Position c, Plugin.Geolocator.Abstractions.Position n)
        {
            double h1 = Heading(p, c);
            double h2 = Heading(c, n);
            var x = Math.Cos(ToRadian(h1)) + Math.Cos(PositionUtils.ToRadian(h2));
            var y = Math.Atan2(Math.Sin(ToRadian(h1)) + Math.Sin(ToRadian(h2)), x);
            return (y * 180.0 / Math.PI + 360.0) % 360.0;
        }

        /// <summary>
        /// Initial bearing from a to b; due north gives 0 and due east gives 90.
        /// </summary>
        public static double Heading(Plugin.Geolocator.Abstractions.Position a, Plugin.Geolocator.Abstractions.Position b)
        {
            var lng1 = PositionUtils.ToRadian(a.Longitude);
            var lng2 = PositionUtils.ToRadian(b.Longitude);
            var lat1 = PositionUtils.ToRadian(a.Latitude);
            var lat2 = PositionUtils.ToRadian(b.Latitude);
            var y = Math.Sin(lng2 - lng1) * Math.Cos(lat2);
            var x = Math.Cos(lat1) * Math.Sin(lat2) -
                    Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(lng2 - lng1);
            return (Math.Atan2(y, x) * 180.0 / Math.PI + 360.0) % 360.0;
        }

        /// <summary>
        /// Encodes count points starting at offset. The first point is coded against 0,0 and each
        /// later one as the change from the previous point, after rounding to 1e-5 degrees (38.5
        /// becomes 3850000). Ranges past the end of the list throw.
        /// </summary>
        public static string PolylineEncode(List<Plugin.Geolocator.Abstractions.Position> path, int offset, int count)
        {
            long plat = 0L;
            long plng = 0L;
            string encoded = "";
            for (var i = offset; i < offset + count; i++)
            {
                var p = path[i];
                var late5 = (long)(Math.Round(p.Latitude * 1e5));
                var lnge5 = (long)(Math.Round(p.Longitude * 1e5));
                var dlat = late5 - plat;
                var dlng = lnge5 - plng;
                PositionUtils.PolylineEncode(dlat, ref encoded);
                PositionUtils.PolylineEncode(dlng, ref encoded);
                plat = late5;
                plng = lnge5;
            }
            return encoded;
        }

        protected static void PolylineEncode(long v, ref String result)
        {
            // Doubling frees the low bit for the sign, and negatives are inverted: 1 becomes 2 and
            // -1 becomes 1.
            v = (v < 0L) ? ~(v << 1) : (v << 1);
            // Emits 5 bits per character, lowest first, with 0x20 flagging that more follow and 63
            // added for printable ASCII; zero encodes as '?'.
            while (v >= 0x20)
            {
                char bite = (char)((0x20L | (v & 0x1fL)) + '?');
                result += bite;
                v >>= 5;
            }
            char bite2 = (char)(v + '?');
            result += bite2;
        }

        /// <summary>
        /// Starting result at 1 and subtracting an extra 1 per chunk cancels the continuation bits,
        /// leaving the sum of the 5-bit chunks; b &gt;= 0x1f means the raw chunk had 0x20 set.
        /// Empty input gives an empty list, and a truncated string overruns chars and throws.
        /// </summary>
        public static List<Plugin.Geolocator.Abstractions.Position> PolylineDecode(string encodedPath)
        {
            var len = encodedPath.Length;
            var path = new List<Plugin.Geolocator.Abstractions.Position>();
            int index = 0;
            int lat = 0;
            int lng = 0;
            char[] chars = encodedPath.ToCharArray();

            while (index < len)
            {
                int result = 1;
                int shift = 0;
                int b;
                do
                {
                    b = chars[index++] - 63 - 1;
                    result += b << shift;
                    shift += 5;
                } while (b >= 0x1f);
                lat += (result & 1) != 0 ? ~(result >> 1) : (result >> 1);

                result = 1;
                shift = 0;
                do
                {
                    b = chars[index++] - 63 - 1;
                    result += b << shift;
                    shift += 5;
                } while (b >= 0x1f);
                lng += (result & 1) != 0 ? ~(result >> 1) : (result >> 1);

                path.Add(new Position { Latitude = lat * 1e-5, Longitude = lng * 1e-5 });
            }

            return path;
        }
    }
}
