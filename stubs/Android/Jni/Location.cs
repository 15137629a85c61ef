// Stand-in for Mono.Android's Android.Locations.Location: only named by the map SDK's location
// binding.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
    }
}
