// Stand-in for Mono.Android's Android.Graphics.Bitmap: only named by the map SDK's Icon binding;
// no pixels.
namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
    }
}
