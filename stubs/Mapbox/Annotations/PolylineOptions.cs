// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.PolylineOptions) as C# sees it.
using System.Collections.Generic;
using Mapbox.Geometry;

namespace Mapbox.Annotations
{
    public class PolylineOptions : Java.Lang.Object
    {
        /// <summary>The points of the line to add, in order.</summary>
        public IList<LatLng> Points { get; } = new List<LatLng>();

        public PolylineOptions Add(LatLng point)
        {
            Points.Add(point);
            return this;
        }

        // Colour and width are not shown on the text screen, so they are not kept.
        public PolylineOptions SetColor(int color) => this;

        public PolylineOptions SetWidth(float width) => this;
    }
}
