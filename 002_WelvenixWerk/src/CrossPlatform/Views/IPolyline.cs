/*
 * Map line contract: color, width and an observable list of points, plus a marker position with a
 * corner orientation and three integer ratings.
 */
using System.Collections.ObjectModel;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Views
{
    public enum MarkerOrientation
    {
        TopRight,
        BottomLeft,
    }

    public interface IPolyline
    {
        Color Color { get; set; }

        /// <summary>
        /// An ObservableCollection, so changes to the points raise collection-change notifications.
        /// </summary>
        ObservableCollection<Plugin.Geolocator.Abstractions.Position> Points { get; set; }

        Plugin.Geolocator.Abstractions.Position MarkerPosition { get; set; }

        MarkerOrientation MarkerOrientation { get; set; }

        int TreeRating { get; set; }

        int CostRating { get; set; }

        int TimeRating { get; set; }

        float Width { get; set; }
    }
}
