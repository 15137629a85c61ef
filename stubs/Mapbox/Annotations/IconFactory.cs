// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.IconFactory) as C# sees it:
// one factory per process; no bitmaps to make icons from.
using Android.Content;

namespace Mapbox.Annotations
{
    public sealed class IconFactory : Java.Lang.Object
    {
        static readonly IconFactory instance = new IconFactory();

        IconFactory()
        {
        }

        public static IconFactory GetInstance(Context context) => instance;
    }
}
