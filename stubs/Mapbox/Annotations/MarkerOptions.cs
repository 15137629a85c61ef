// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.MarkerOptions) as C# sees it.
using Mapbox.Geometry;

namespace Mapbox.Annotations
{
    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }
    }
}
