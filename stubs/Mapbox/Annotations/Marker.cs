// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.Marker) as C# sees it.
using Mapbox.Geometry;

namespace Mapbox.Annotations
{
    public class Marker : Annotation
    {
        internal Marker(LatLng position)
        {
            Position = position;
        }

        internal LatLng Position { get; }

        public Icon Icon { get; set; }
    }
}
