/*
 * Marker contract: three boolean flags plus the geolocation Position where the marker sits.
 */
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Views
{
    interface IMarker
    {
        bool Eco { get; set; }

        bool Time { get; set; }

        bool Distance { get; set; }

        Position Position { get; set; }
    }
}
