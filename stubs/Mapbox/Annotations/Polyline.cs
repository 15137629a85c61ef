// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.Polyline) as C# sees it.
using System.Collections.Generic;
using Mapbox.Geometry;

namespace Mapbox.Annotations
{
    public class Polyline : Annotation
    {
        internal Polyline(IEnumerable<LatLng> points)
        {
            Points = new List<LatLng>(points);
        }

        /// <summary>The line's points, copied from the options when it was added.</summary>
        internal IReadOnlyList<LatLng> Points { get; }
    }
}
