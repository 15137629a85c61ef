// Stand-in for Mono.Android's Android.Graphics.PointF: only named by the gesture detector binding.
namespace Android.Graphics
{
    public class PointF : Java.Lang.Object
    {
    }
}
