/*
 * Carries one position together with the polyline it should be appended to, as raised by
 * MapBoxControl.AddPointToPolyline.
 */
using Welvenix.Werk.CrossPlatform.Views;
using System;

using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Controls
{
    public class PolylineAddPointEventArgs : EventArgs
    {
        public Plugin.Geolocator.Abstractions.Position Point { get; set; }
        public Polyline Poly { get; set; }

        public PolylineAddPointEventArgs(Polyline poly, Plugin.Geolocator.Abstractions.Position p)
        {
            Poly = poly;
            Point = p;
        }
    }
}
