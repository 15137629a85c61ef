// Stand-in for the map SDK's Java side: LOST's location listener
// (com.mapzen.android.lost.api.LocationListener) as C# sees it.
using Android.Runtime;

namespace Mapbox.Mapzen.Lost.Api
{
    [Register("com/mapzen/android/lost/api/LocationListener", DoNotGenerateAcw = true)]
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Android.Locations.Location location);
    }
}
