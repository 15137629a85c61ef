// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.geometry.LatLngZoom) as C# sees it.
namespace Mapbox.Geometry
{
    public class LatLngZoom : LatLng
    {
        public LatLngZoom(double latitude, double longitude, double zoom) : base(latitude, longitude)
        {
            Zoom = zoom;
        }

        public double Zoom { get; }
    }
}
